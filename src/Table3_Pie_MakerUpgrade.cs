/*
 * Sells speed upgrades for the third table's pie maker and keeps the artwork of the pie coin
 * upgrade in step. Tiers 0 to 2 are saved under upgradeTable3PieMaker and open once the saved
 * level reaches 44. Each purchase lowers GameEconomy's pie maker timer by effectFactor and raises
 * the shown quantity. From tier 1 on, updateStatusOfUpgrade hands that tier's pie sprite to
 * table_3_PieCoinsUpgrade, which refreshes that button as well. changeStatusOfUpgradeItem also
 * sets ProductsGame's pie order sprite.
 */
using UnityEngine.UI;
using UnityEngine;
public class Table3_Pie_MakerUpgrade : Table3_Upgrades
{
    /// <summary>
    /// Must be assigned in the scene; it is dereferenced whenever the stored tier is 1 or 2.
    /// </summary>
    public Table3_Pie_CoinsUpgrade table_3_PieCoinsUpgrade;
    public Sprite upgradedPie;
    /// <summary>
    /// One pie sprite per tier, read at the stored tier 0 to 2, so three entries are needed.
    /// </summary>
    public Sprite[] upgradedPieImages;
    public Sprite[] upgradeOrderImages;
    // Use this for initialization
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(clickOnUpgrade);
        updateStatusOfUpgrade();
    }
    public override void updateStatusOfUpgrade()
    {
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 44)
        {
            unlockLevelNumber = 45;
            lockUpgradeHandling();

        }
        else
        {
            isUnlocked = true;
            // Tier 0 costs 2050 coins or 136 gems, cuts the timer by 1 and raises the quantity
            // from 1 to 2.
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3PieMaker) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 2050;
                requiredGems = priceOfUpgrade/15;
                advantageFrom = GameEconomy.instance.TIMER_OF_TABLE_3_PIE_MAKER;
                advantageTo = GameEconomy.instance.TIMER_OF_TABLE_3_PIE_MAKER - 1;
                effectFactor = 1;
                quantityTo = 2;
                quantityFrom = 1;
                upgradedPie = upgradedPieImages[0];
                changeStatusOfUpgradeItem(false);
            }
            // These are separate ifs rather than else-if. Each reads the same stored value, which
            // nothing changes in between, so at most one block runs per call.
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3PieMaker) == 1)
            {
                unlockedNumber = 2;
                // Tier 1 costs 3000 coins or 200 gems and raises the quantity from 2 to 3.
                priceOfUpgrade =  3000;
                requiredGems = priceOfUpgrade/15;
                advantageFrom = GameEconomy.instance.TIMER_OF_TABLE_3_PIE_MAKER;
                advantageTo = GameEconomy.instance.TIMER_OF_TABLE_3_PIE_MAKER - 1;
                effectFactor = 1;
                quantityTo = 3;
                quantityFrom =2;
                upgradedPie = upgradedPieImages[1];
                table_3_PieCoinsUpgrade.changeCupUpgradeImages(upgradedPie);
                changeStatusOfUpgradeItem(false);
            }
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3PieMaker) == 2)
            {
                unlockedNumber = 3;
                upgradedPie = upgradedPieImages[2];
                table_3_PieCoinsUpgrade.changeCupUpgradeImages(upgradedPie);
                changeStatusOfUpgradeItem(true);
            }
        }
    }

    void changeStatusOfUpgradeItem(bool status)
    {
        if (isUnlocked)
        {
            // unlockedNumber 1 to 3 selects upgradeOrderImages index 0 to 2.
            ProductsGame.instance.table3PieSprite = upgradeOrderImages[unlockedNumber - 1];
            base.changeStatusOfUpgradeItem(status);
        }
    }
    public override void upgradeClickedItem()
    {
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable3PieMaker, unlockedNumber);
        // The timer goes down by effectFactor (1 at both buyable tiers) after the new tier is
        // saved and before the refresh reads it.
        GameEconomy.instance.TIMER_OF_TABLE_3_PIE_MAKER -= effectFactor;
        updateStatusOfUpgrade();
    }

    public override void levelNumberForRecommendation()
    {
        // Replaces levelNumbersForUpgrade with a fresh two-entry array holding 46 and 57.
        levelNumbersForUpgrade = new int[2];
        levelNumbersForUpgrade[0] = 46;
        levelNumbersForUpgrade[1] = 57;
    }
}
