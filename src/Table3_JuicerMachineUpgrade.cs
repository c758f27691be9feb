/*
 * Runs the juicer machine upgrade on table 3, which unlocks from stored level 40. Its two tiers,
 * at 2200 and 3100 coins, each take 1 off the juicer timer and raise the shown quantity from 1 to
 * 2 and then to 3. Each refresh picks a glass sprite by tier. From the second tier on, it hands
 * that sprite to the linked glass coins tile, which redraws and refreshes itself. Each status
 * change also sets the juice order sprite on ProductsGame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Table3_JuicerMachineUpgrade : Table3_Upgrades {
    public Sprite[] upgradeOrderImages;
    /// <summary>
    /// Three glass sprites: index 0 for tier 1, 1 for tier 2 and 2 for the maxed state.
    /// </summary>
    public Sprite[] upgradedGlassImages;
    public Sprite upgradedGlass;
    /// <summary>
    /// Must be assigned before the stored juicer count reaches 1, because the later branches call
    /// it.
    /// </summary>
    public Table3_Glass_CoinsUpgrade glassCoinsUpgrade;

    // Use this for initialization
    void Start () {
        GetComponent<Button>().onClick.AddListener(clickOnUpgrade);
        updateStatusOfUpgrade();
    }

    public override void updateStatusOfUpgrade()
    {
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 40)
        {
            unlockLevelNumber = 41;
            lockUpgradeHandling();
        }
        else
        {
            isUnlocked = true;
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Juicer) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 2200;
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.TIMER_OF_TABLE_3_JUICER;
                advantageTo = GameEconomy.instance.TIMER_OF_TABLE_3_JUICER - 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 2;
                // At tier 1 the glass is only recorded here. The coins tile keeps its current
                // images until the count reaches 1.
                upgradedGlass = upgradedGlassImages[0];
                changeStatusOfUpgradeItem(false);
            }
            // The three checks read the same stored count, so only one branch runs per refresh.
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Juicer) == 1)
            {
                unlockedNumber = 2;
                priceOfUpgrade = 3100;
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.TIMER_OF_TABLE_3_JUICER;
                advantageTo = GameEconomy.instance.TIMER_OF_TABLE_3_JUICER - 1;
                effectFactor = 1;
                quantityFrom = 2;
                quantityTo = 3;
                upgradedGlass = upgradedGlassImages[1];
                // The glass coins tile replaces its images and refreshes itself before this tile's
                // own status change.
                glassCoinsUpgrade.changeGlassUpgradeImages(upgradedGlass);
                changeStatusOfUpgradeItem(false);
            }
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Juicer) == 2)
            {
                unlockedNumber = 3;
                upgradedGlass = upgradedGlassImages[2];
                glassCoinsUpgrade.changeGlassUpgradeImages(upgradedGlass);
                changeStatusOfUpgradeItem(true);
            }
        }
    }

    void changeStatusOfUpgradeItem(bool status)
    {
        if (isUnlocked)
        {
            // Tier 1 reads index 0 and the maxed state reads index 2, so three juice sprites are
            // needed.
            ProductsGame.instance.table3juiceSprite = upgradeOrderImages[unlockedNumber - 1];
            base.changeStatusOfUpgradeItem(status);
        }
    }

    public override void upgradeClickedItem()
    {
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable3Juicer, unlockedNumber);
        // With effectFactor 1, buying both tiers leaves the juicer timer 2 lower than it started.
        GameEconomy.instance.TIMER_OF_TABLE_3_JUICER -= effectFactor;
        updateStatusOfUpgrade();
    }

    public override void levelNumberForRecommendation()
    {
        // Two entries, 44 and 52, one for each paid tier.
        levelNumbersForUpgrade = new int[2];
        levelNumbersForUpgrade[0] = 44;
        levelNumbersForUpgrade[1] = 52;
    }
}
