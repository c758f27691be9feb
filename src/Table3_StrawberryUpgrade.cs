/*
 * Runs the third table's strawberry price upgrade button through three tiers saved under
 * upgradeTable3Strawberry, opened once the saved level reaches 64. updateStatusOfUpgrade fills the
 * inherited price, gem, advantage and quantity fields for the next tier. It then sets
 * ProductsGame's strawberry order sprite from one of three arrays, chosen by the ice cream maker
 * tier. upgradeClickedItem saves the bought tier, adds effectFactor to GameEconomy's strawberry
 * price and refreshes, so the button moves to the next offer.
 */
using UnityEngine.UI;
using UnityEngine;
public class Table3_StrawberryUpgrade : Table3_Upgrades
{
    /// <summary>
    /// Sprites for ice cream maker tier 2; all three arrays are read at unlockedNumber - 1 and need
    /// three entries.
    /// </summary>
    public Sprite[] upgrade2OrderImages;
    public Sprite[] upgrade1OrderImages;
    public Sprite[] upgradeOrderImages;
	// Use this for initialization
	void Start () {
        GetComponent<Button>().onClick.AddListener(clickOnUpgrade);
        updateStatusOfUpgrade();
	}
    public override void updateStatusOfUpgrade()
    {
        // A saved level below 64 locks the button and shows 65 as the unlock level.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 64)
        {
            unlockLevelNumber = 65;
            lockUpgradeHandling();

        }
        else
        {
            isUnlocked = true;
            // Tier 0 costs 1250 coins or 83 gems (integer division) and adds 1 to the price.
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Strawberry) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 1250;
                requiredGems = priceOfUpgrade/15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_STRAWBERRY;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_STRAWBERRY + 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Strawberry) == 1)
            {
                // Tier 1 costs 1850 coins or 123 gems.
                unlockedNumber = 2;
                priceOfUpgrade = 1850;
                requiredGems = priceOfUpgrade/15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_STRAWBERRY;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_STRAWBERRY + 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Strawberry) == 2)
            {
                // Last tier: true is passed and the offer fields are left as they were; other
                // stored values also match no branch.
                unlockedNumber = 3;
                changeStatusOfUpgradeItem(true);
            }
        }
    }

    void changeStatusOfUpgradeItem(bool status)
    {
        if (isUnlocked)
        {
            loadImages();
            base.changeStatusOfUpgradeItem(status);
        }
    }
    void loadImages()
    {
        // Maker tier 2 or 1 picks the matching array, and any other value uses upgradeOrderImages;
        // for example, maker tier 2 with unlockedNumber 3 reads upgrade2OrderImages[2].
        int iceCreamMakerPreference = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3IceCreamMaker);
        if (iceCreamMakerPreference == 2)
        {
            ProductsGame.instance.table3StrawberrySprite = upgrade2OrderImages[unlockedNumber - 1];
        }
        else if (iceCreamMakerPreference == 1)
        {
            ProductsGame.instance.table3StrawberrySprite = upgrade1OrderImages[unlockedNumber - 1];
        }
        else
        {
            ProductsGame.instance.table3StrawberrySprite = upgradeOrderImages[unlockedNumber - 1];
        }
    }
    public override void upgradeClickedItem()
    {
        // The tier is saved before the refresh so updateStatusOfUpgrade works from the tier just
        // bought.
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable3Strawberry, unlockedNumber);
        GameEconomy.instance.PRICE_OF_TABLE_3_STRAWBERRY+=effectFactor;
        updateStatusOfUpgrade();
    }

}
