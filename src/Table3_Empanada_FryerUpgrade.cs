/*
 * Runs the empanada fryer upgrade on table 3, which unlocks from stored level 40. Its two tiers
 * shorten cooking, lengthen the time before burning and raise the shown quantity from 1 to 2 and
 * then to 3. updateStatusOfUpgrade fills the base fields from the stored fryer count.
 * upgradeClickedItem saves the count, changes both fryer timers and refreshes, and
 * levelNumberForRecommendation supplies one level per paid tier.
 */
using UnityEngine;
using UnityEngine.UI;

public class Table3_Empanada_FryerUpgrade : Table3_Upgrades {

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
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable3EmpanadaFryer) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 2000;
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.TIMER_OF_COOKING_TABLE_3_EMPANADA_FRYER;
                // The preview shows the cooking timer going down by effectFactor, 1 second a step.
                advantageTo = GameEconomy.instance.TIMER_OF_COOKING_TABLE_3_EMPANADA_FRYER - 1;
                effectFactor = 1;
                quantityFrom = 1;
                // The quantity preview rises by one per tier: 1 to 2, then 2 to 3.
                quantityTo = 2;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable3EmpanadaFryer) == 1)
            {
                unlockedNumber = 2;
                priceOfUpgrade = 2850;
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.TIMER_OF_COOKING_TABLE_3_EMPANADA_FRYER;
                advantageTo = GameEconomy.instance.TIMER_OF_COOKING_TABLE_3_EMPANADA_FRYER - 1;
                effectFactor = 1;
                quantityFrom = 2;
                quantityTo = 3;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable3EmpanadaFryer) == 2)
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

    public override void upgradeClickedItem()
    {
        GameEconomy.instance.setPreffrenceValue(GameConstants.unlockTable3EmpanadaFryer, unlockedNumber);
        GameEconomy.instance.TIMER_OF_COOKING_TABLE_3_EMPANADA_FRYER -= effectFactor;
        // Burning time grows by effectFactor + 2. With effectFactor 1, each purchase adds 3 to
        // burning time while cooking drops by 1, so after both tiers cooking is 2 lower and
        // burning is 6 higher.
        GameEconomy.instance.TIMER_OF_BURNING_TABLE_3_EMPANADA_FRYER += effectFactor + 2;
        updateStatusOfUpgrade();
    }

    public override void levelNumberForRecommendation () {
        // Two entries, 45 and 55, matching the two paid tiers.
        levelNumbersForUpgrade = new int[2];
        levelNumbersForUpgrade[0] = 45;
        levelNumbersForUpgrade[1] = 55;
    }
}
