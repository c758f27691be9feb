/*
 * Sells the third table's pie mango price upgrade in three tiers saved under
 * upgradeTable3PieMango. It stays locked until the saved level reaches 56 and shows 57 meanwhile.
 * updateStatusOfUpgrade sets the price, gem, advantage and quantity fields for the next tier.
 * changeStatusOfUpgradeItem then points ProductsGame's pie mango order sprite at that tier's image
 * before passing the status to the base class. upgradeClickedItem saves the tier, adds
 * effectFactor to the price and refreshes.
 */
using UnityEngine;
using UnityEngine.UI;
public class Table3_Pie_Mango_Upgrade : Table3_Upgrades
{
    /// <summary>
    /// One sprite per tier, read at unlockedNumber - 1, so at least three entries are needed.
    /// </summary>
    public Sprite[] upgradeOrderImages;
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(clickOnUpgrade);
        updateStatusOfUpgrade();
    }
    public override void updateStatusOfUpgrade()
    {
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 56)
        {
            unlockLevelNumber = 57;
            lockUpgradeHandling();

        }
        else
        {
            isUnlocked = true;
            // Tier 0 costs 1300 coins or 86 gems (integer division) and adds 1 to the price.
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3PieMango) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 1300;
                requiredGems = priceOfUpgrade/15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_PIE_MANGO;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_PIE_MANGO + 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3PieMango) == 1)
            {
                // Tier 1 costs 1800 coins or 120 gems.
                unlockedNumber = 2;
                priceOfUpgrade = 1800;
                requiredGems = priceOfUpgrade/15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_PIE_MANGO;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_PIE_MANGO + 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3PieMango) == 2)
            {
                // Final tier: true is passed and the price fields are not updated; other stored
                // values match no branch.
                unlockedNumber = 3;
                changeStatusOfUpgradeItem(true);
            }
        }
    }

    void changeStatusOfUpgradeItem(bool status)
    {
        if (isUnlocked)
        {
            ProductsGame.instance.table3PieMangoSprite = upgradeOrderImages[unlockedNumber - 1];
            base.changeStatusOfUpgradeItem(status);
        }
    }
    public override void upgradeClickedItem()
    {
        // Saving the tier first lets the refresh read the new value.
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable3PieMango, unlockedNumber);
        GameEconomy.instance.PRICE_OF_TABLE_3_PIE_MANGO+=effectFactor;
        updateStatusOfUpgrade();
    }
}
