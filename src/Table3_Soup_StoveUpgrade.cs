/*
 * Sells soup stove upgrades for the third table in three tiers saved under unlockTable3SoupStoves,
 * opened once the saved level reaches 42. Each offer shows the cooking timer dropping by 1 and the
 * stove count rising. A purchase saves the tier and shortens GameEconomy's cooking timer. It also
 * lengthens the burning timer, then refreshes. levelNumberForRecommendation supplies two fixed
 * levels.
 */
using UnityEngine.UI;

public class Table3_Soup_StoveUpgrade : Table3_Upgrades
{
    // Use this for initialization
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(clickOnUpgrade);
        updateStatusOfUpgrade();
    }
    public override void updateStatusOfUpgrade()
    {
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 42)
        {
            unlockLevelNumber = 43;
            lockUpgradeHandling();

        }
        else
        {
            isUnlocked = true;
            // Tier 0 costs 2200 coins or 146 gems (2200 / 15, truncated) and takes the quantity
            // from 1 to 2.
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable3SoupStoves) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 2200;
                requiredGems =priceOfUpgrade/15;
                advantageFrom = GameEconomy.instance.TIMER_OF_COOKING_TABLE_3_SOUP_STOVE;
                advantageTo = GameEconomy.instance.TIMER_OF_COOKING_TABLE_3_SOUP_STOVE - 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 2;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable3SoupStoves) == 1)
            {
                // Tier 1 costs 3200 coins or 213 gems and takes the quantity from 2 to 3.
                unlockedNumber = 2;
                priceOfUpgrade = 3200;
                requiredGems =priceOfUpgrade/15;
                advantageFrom = GameEconomy.instance.TIMER_OF_COOKING_TABLE_3_SOUP_STOVE;
                advantageTo = GameEconomy.instance.TIMER_OF_COOKING_TABLE_3_SOUP_STOVE - 1;
                effectFactor = 1;
                quantityFrom = 2;
                quantityTo = 3;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable3SoupStoves) == 2)
            {
                // Final tier passes true; any other stored value matches no branch.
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
        GameEconomy.instance.setPreffrenceValue(GameConstants.unlockTable3SoupStoves, unlockedNumber);
        // With effectFactor 1, cooking time drops by 1 and burning time rises by 1 + 2 = 3. Both
        // happen after the tier is saved and before the refresh.
        GameEconomy.instance.TIMER_OF_COOKING_TABLE_3_SOUP_STOVE-=effectFactor;
        GameEconomy.instance.TIMER_OF_BURNING_TABLE_3_SOUP_STOVE+=effectFactor+2;
        updateStatusOfUpgrade();
    }

    public override void levelNumberForRecommendation()
    {
        // Replaces levelNumbersForUpgrade with a new two-entry array holding 44 and 53.
        levelNumbersForUpgrade = new int[2];
        levelNumbersForUpgrade[0] = 44;
        levelNumbersForUpgrade[1] = 53;
    }
}
