/*
 * Sells the third table's pie strawberry price upgrade in three tiers saved under
 * upgradeTable3PieStrawberry. It is locked until the saved level reaches 60 and shows 61
 * meanwhile. Each call to updateStatusOfUpgrade sets the next tier's offer. It then sets
 * ProductsGame's pie strawberry order sprite for the tier and passes the status to the base class.
 * A purchase saves the tier, raises the price in GameEconomy by effectFactor and refreshes the
 * button.
 */
using UnityEngine;
using UnityEngine.UI;
public class Table3_Pie_Strawberry_Upgrade : Table3_Upgrades
{
    /// <summary>
    /// Indexed by unlockedNumber - 1, so three sprites, one per tier, are needed.
    /// </summary>
    public Sprite[] upgradeOrderImages;
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(clickOnUpgrade);
        updateStatusOfUpgrade();
    }
    public override void updateStatusOfUpgrade()
    {
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 60)
        {
            unlockLevelNumber = 61;
            lockUpgradeHandling();

        }
        else
        {
            isUnlocked = true;
            // Tier 0 costs 1250 coins or 83 gems (1250 / 15, truncated) and adds 1 to the price.
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3PieStrawberry) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 1250;
                requiredGems = priceOfUpgrade/15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_PIE_STRAWBERRY;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_PIE_STRAWBERRY + 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3PieStrawberry) == 1)
            {
                // Tier 1 costs 1850 coins or 123 gems.
                unlockedNumber = 2;
                priceOfUpgrade = 1850;
                requiredGems = priceOfUpgrade/15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_PIE_STRAWBERRY;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_PIE_STRAWBERRY + 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3PieStrawberry) == 2)
            {
                // Final tier passes true; stored values other than 0, 1 or 2 leave the fields
                // unchanged.
                unlockedNumber = 3;
                changeStatusOfUpgradeItem(true);
            }
        }
    }

    void changeStatusOfUpgradeItem(bool status)
    {
        if (isUnlocked)
        {
            ProductsGame.instance.table3PieStrawberrySprite = upgradeOrderImages[unlockedNumber - 1];
            base.changeStatusOfUpgradeItem(status);
        }
    }
    public override void upgradeClickedItem()
    {
        // The tier is saved before the refresh so the refresh shows the following tier.
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable3PieStrawberry, unlockedNumber);
        GameEconomy.instance.PRICE_OF_TABLE_3_PIE_STRAWBERRY+=effectFactor;
        updateStatusOfUpgrade();
    }
}
