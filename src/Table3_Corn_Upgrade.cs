/*
 * Runs the corn price upgrade tile on table 3, which unlocks at stored level 52 and has tiers at
 * 1800 and 2300 coins. Start hooks the button to the inherited click handler and fills the tile
 * through updateStatusOfUpgrade. Each status change also swaps the corn sprite held on
 * ProductsGame. upgradeClickedItem saves the tier, adds effectFactor to the corn price and
 * refreshes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Table3_Corn_Upgrade : Table3_Upgrades {
    /// <summary>
    /// Order sprites by tier, read at unlockedNumber - 1. Tier 1 uses index 0 and the maxed state
    /// (unlockedNumber 3) uses index 2, so at least three entries are needed.
    /// </summary>
    public Sprite[] upgradeOrderImages;

    // Use this for initialization
    void Start () {
        GetComponent<Button>().onClick.AddListener(clickOnUpgrade);
        updateStatusOfUpgrade();
    }

    public override void updateStatusOfUpgrade()
    {
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 52)
        {
            unlockLevelNumber = 53;
            lockUpgradeHandling();
        }
        else
        {
            isUnlocked = true;
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Corn) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 1800;
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_CORN;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_CORN + 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Corn) == 1)
            {
                unlockedNumber = 2;
                priceOfUpgrade = 2300;
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_CORN;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_CORN + 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Corn) == 2)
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
            ProductsGame.instance.table3CornSprite = upgradeOrderImages[unlockedNumber - 1];
            base.changeStatusOfUpgradeItem(status);
        }
    }

    public override void upgradeClickedItem()
    {
        // The count is saved before the refresh so that updateStatusOfUpgrade reads the new value.
        // For example, buying tier 1 stores 1 and the tile moves to tier 2 at 2300 coins.
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable3Corn, unlockedNumber);
        GameEconomy.instance.PRICE_OF_TABLE_3_CORN += effectFactor;
        updateStatusOfUpgrade();
    }
}
