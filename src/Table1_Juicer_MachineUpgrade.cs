/*
 * Drives the button for the table-one juicer machine upgrade, which lowers
 * TIMER_OF_TABLE_1_JUICER_MACHINE by one per tier and raises the quantity shown from 1 up to 3.
 * updateStatusOfUpgrade reads the saved tier under upgradeTable1JuicerMachine, sets price, gems
 * and before/after values, and picks that tier's glass sprite. It pushes the sprite to the linked
 * glass coins upgrade and to ProductsGame. Purchases go through upgradeClickedItem, which saves
 * the next tier, lowers the timer and refreshes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Table1_Juicer_MachineUpgrade : Table1_Upgrades
{
    /// <summary>
    /// Receives the tier's glass sprite on tiers 1 and 2 so the juice price upgrade button matches
    /// the current glass.
    /// </summary>
    public Table1_Glass_CoinsUpgrade glassCoinsUpgrade;

    public Sprite upgradedGlass;

    public Sprite[] upgradedGlassImages;

    public Sprite[] upgradeOrderImages;

    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(clickOnUpgrade);
        updateStatusOfUpgrade();
    }

    public override void updateStatusOfUpgrade()
    {
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 0) { 
            unlockLevelNumber = 0;
            lockUpgradeHandling();
        }
        else
        {
            isUnlocked = true;

            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1JuicerMachine) == 0)
            {
                unlockedNumber = 1;
                // On level 7 with nothing bought yet, the last child of the first child is shown
                // and the price is tied to the current coin total.
                if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) == 7 && GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1JuicerMachine) == 0) {
                    transform.GetChild(0).GetChild(transform.GetChild(0).childCount - 1).gameObject.SetActive(true);
                    // The price sits 17 below the player's coins, e.g. 467 coins gives 450 and
                    // 450/15 gives 30 gems.
                    priceOfUpgrade = GameEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME - 17;
                }
                else {
                    priceOfUpgrade = 450;
                }
               
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.TIMER_OF_TABLE_1_JUICER_MACHINE;
                advantageTo = GameEconomy.instance.TIMER_OF_TABLE_1_JUICER_MACHINE - 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 2;
                // Index 0 is the tier 0 glass; tiers 1 and 2 read indexes 1 and 2, so
                // upgradedGlassImages needs three entries.
                upgradedGlass = upgradedGlassImages[0];
                changeStatusOfUpgradeItem(false);
            }
            // Separate ifs, not else-ifs; the saved tier does not change between them, so only one
            // block runs per call.
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1JuicerMachine) == 1)
            {
                unlockedNumber = 2;
                priceOfUpgrade = 1050;
                // 1050/15 gives 70 gems.
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.TIMER_OF_TABLE_1_JUICER_MACHINE;
                advantageTo = GameEconomy.instance.TIMER_OF_TABLE_1_JUICER_MACHINE - 1;
                effectFactor = 1;
                quantityFrom = 2;
                quantityTo = 3;
                upgradedGlass = upgradedGlassImages[1];
                glassCoinsUpgrade.changeGlassUpgradeImages(upgradedGlass);
                changeStatusOfUpgradeItem(false);
            }
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1JuicerMachine) == 2)
            {
                unlockedNumber = 3;
                upgradedGlass = upgradedGlassImages[2];
                glassCoinsUpgrade.changeGlassUpgradeImages(upgradedGlass);
                changeStatusOfUpgradeItem(true);
            }
        }
    }

    private void changeStatusOfUpgradeItem(bool status) {
        if (isUnlocked)
        {
            // upgradeOrderImages needs an entry per tier: tiers 1 to 3 read indexes 0 to 2.
            ProductsGame.instance.table1juiceSprite = upgradeOrderImages[unlockedNumber-1];
            base.changeStatusOfUpgradeItem(status);
        }
    }

    public override void upgradeClickedItem()
    {
        // Hides the child shown by the level-7 branch once a purchase happens.
        transform.GetChild(0).GetChild(transform.GetChild(0).childCount-1).gameObject.SetActive(false);
        // The tier is saved before the timer drops so the refresh below reads the next tier and
        // shows its offer.
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable1JuicerMachine, unlockedNumber);      
        GameEconomy.instance.TIMER_OF_TABLE_1_JUICER_MACHINE -= effectFactor;
        updateStatusOfUpgrade();
    }

    public override void levelNumberForRecommendation()
    {
        // Replaces the base class's recommendation levels with two entries, both 1000.
        levelNumbersForUpgrade = new int[2];
        levelNumbersForUpgrade[0] = 1000;
        levelNumbersForUpgrade[1] = 1000;
    }
}
