/*
 * Runs the green sauce price upgrade tile on table 3, which unlocks from stored level 47. Its two
 * tiers each add 1 to the green sauce price, for 1200 and then 1700 coins. Start wires the
 * inherited click handler and does the first refresh. Each status change also sets the green sauce
 * sprite on ProductsGame by tier, and a purchase saves the count, raises the price and refreshes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Table3_GreenSauceUpgrade : Table3_Upgrades
{
    public Sprite[] upgradeOrderImages;

    // Use this for initialization
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(clickOnUpgrade);
        updateStatusOfUpgrade();
    }

    public override void updateStatusOfUpgrade()
    {
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 47)
        {
            unlockLevelNumber = 48;
            lockUpgradeHandling();
        }
        else
        {
            isUnlocked = true;
            // A stored count of 0 offers tier 1 and 1 offers tier 2. At 2 the tile is maxed and
            // passes true, and values above 2 match no branch.
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3GreenSauce) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 1200;
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_GREEN_SAUCE;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_GREEN_SAUCE + 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3GreenSauce) == 1)
            {
                unlockedNumber = 2;
                priceOfUpgrade = 1700;
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_GREEN_SAUCE;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_GREEN_SAUCE + 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3GreenSauce) == 2)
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
            // Tier 1 reads index 0 and the maxed state reads index 2, so upgradeOrderImages needs
            // at least three sprites.
            ProductsGame.instance.table3GreenSauceSprite = upgradeOrderImages[unlockedNumber - 1];
            base.changeStatusOfUpgradeItem(status);
        }
    }

    public override void upgradeClickedItem()
    {
        // Saving unlockedNumber before the refresh is what advances the tile. For example, buying
        // tier 2 stores 2 and the next refresh shows the maxed state.
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable3GreenSauce, unlockedNumber);
        GameEconomy.instance.PRICE_OF_TABLE_3_GREEN_SAUCE += effectFactor;
        updateStatusOfUpgrade();
    }
}
