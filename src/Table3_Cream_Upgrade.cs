/*
 * Runs the cream price upgrade tile on table 3, which unlocks from stored level 48 and has tiers
 * at 1250 and 1900 coins. updateStatusOfUpgrade fills the base fields from the stored cream count.
 * Each status change first sets the cream sprite on ProductsGame and then runs the base update. A
 * purchase stores the new count, adds 1 to the cream price and refreshes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Table3_Cream_Upgrade : Table3_Upgrades {
    public Sprite[] upgradeOrderImages;

    // Use this for initialization
    void Start () {
        GetComponent<Button>().onClick.AddListener(clickOnUpgrade);
        updateStatusOfUpgrade();
    }

    public override void updateStatusOfUpgrade()
    {
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 48)
        {
            unlockLevelNumber = 49;
            lockUpgradeHandling();
        }
        else
        {
            isUnlocked = true;
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Cream) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 1250;
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_CREAM;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_CREAM + 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Cream) == 1)
            {
                unlockedNumber = 2;
                priceOfUpgrade = 1900;
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_CREAM;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_CREAM + 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Cream) == 2)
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
            // The sprite index comes from the stored pie maker count, not from the cream tier.
            // upgradeOrderImages therefore needs an entry for every pie maker count that can be
            // stored. With no pie maker bought it shows index 0, whatever the cream tier is.
            int imageIndex = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3PieMaker);
            ProductsGame.instance.table3CreamSprite = upgradeOrderImages[imageIndex];
            base.changeStatusOfUpgradeItem(status);
        }
    }

    public override void upgradeClickedItem()
    {
        // Storing the count before the refresh lets updateStatusOfUpgrade pick the next tier.
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable3Cream, unlockedNumber);
        GameEconomy.instance.PRICE_OF_TABLE_3_CREAM += effectFactor;
        updateStatusOfUpgrade();
    }
}
