/*
 * Runs the ice cream price upgrade on table 3, which unlocks from stored level 45. Each tier adds
 * 2 to the ice cream price, at 1950 and then 2800 coins. Its count is stored under a key built
 * from coinsUpgraded and upgradeTable3IceCreamMaker, while the ice cream maker tile uses
 * upgradeTable3IceCreamMaker alone. The maker tile calls changeIceCreamUpgradeImages to give this
 * tile its current glass picture.
 */
using UnityEngine;
using UnityEngine.UI;

public class Table3_Ice_Cream_CoinsUpgrade : Table3_Upgrades {

    // Use this for initialization
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(clickOnUpgrade);
        updateStatusOfUpgrade();
    }

    public override void updateStatusOfUpgrade()
    {
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 45)
        {
            unlockLevelNumber = 46;
            lockUpgradeHandling();
        }
        else
        {
            isUnlocked = true;
            // A stored count of 0 offers tier 1 and 1 offers tier 2. At 2 the tile is maxed, and
            // values above 2 match no branch and leave the fields unchanged.
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.coinsUpgraded + GameConstants.upgradeTable3IceCreamMaker) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 1950;
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_ICE_CREAM;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_ICE_CREAM + 2;
                effectFactor = 2;
                quantityFrom = 1;
                quantityTo = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.coinsUpgraded + GameConstants.upgradeTable3IceCreamMaker) == 1)
            {
                unlockedNumber = 2;
                priceOfUpgrade = 2800;
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_ICE_CREAM;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_ICE_CREAM + 2;
                effectFactor = 2;
                changeStatusOfUpgradeItem(false);
                quantityFrom = 1;
                quantityTo = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.coinsUpgraded + GameConstants.upgradeTable3IceCreamMaker) == 2)
            {
                unlockedNumber = 3;
                changeStatusOfUpgradeItem(true);
            }
        }
    }

    void changeStatusOfUpgradeItem(bool status)
    {
        if (isUnlocked)
        {
            base.changeStatusOfUpgradeItem(status);
        }
    }

    /// <summary>
    /// Sets this button's Image and every slot of upgradeImages to the given sprite, then refreshes
    /// this tile. The refresh happens inside the maker tile's own refresh.
    /// </summary>
    public void changeIceCreamUpgradeImages(Sprite iceCream)
    {
        transform.GetComponent<Image>().sprite = iceCream;
        for (int i = 0; i < upgradeImages.Length; i++)
        {
            upgradeImages[i] = iceCream;
        }
        updateStatusOfUpgrade();
    }

    public override void upgradeClickedItem()
    {
        // effectFactor is 2 for both tiers, so two purchases raise the ice cream price by 4 in
        // all.
        GameEconomy.instance.PRICE_OF_TABLE_3_ICE_CREAM += effectFactor;
        GameEconomy.instance.setPreffrenceValue(GameConstants.coinsUpgraded + GameConstants.upgradeTable3IceCreamMaker, unlockedNumber);
        updateStatusOfUpgrade();
    }
}
