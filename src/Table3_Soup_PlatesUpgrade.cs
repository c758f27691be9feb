/*
 * Sells extra soup plates for the third table in tiers saved under unlockTable3SoupPlates, opened
 * once the saved level reaches 42. Only the price, gem and quantity fields are set, with no
 * advantage or effectFactor. A purchase just saves the tier and refreshes.
 */
using UnityEngine.UI;

public class Table3_Soup_PlatesUpgrade : Table3_Upgrades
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
            // Tier 0 costs 1900 coins or 126 gems (integer division) and takes the plate count
            // from 1 to 2.
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable3SoupPlates) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 1900;
                requiredGems =priceOfUpgrade/15;

                quantityFrom = 1;
                quantityTo = 2;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable3SoupPlates) == 1)
            {
                // Tier 1 costs 2550 coins or 170 gems and takes it from 2 to 3.
                unlockedNumber = 2;
                priceOfUpgrade = 2550;
                requiredGems =priceOfUpgrade/15;

                quantityFrom = 2;
                quantityTo = 3;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable3SoupPlates) == 2)
            {
                // Final tier passes true; other stored values leave the fields unchanged.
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
        // Nothing in GameEconomy changes here; the saved tier is the only effect before the
        // refresh.
        GameEconomy.instance.setPreffrenceValue(GameConstants.unlockTable3SoupPlates, unlockedNumber);
        updateStatusOfUpgrade();
    }

    public override void levelNumberForRecommendation()
    {
        // Replaces levelNumbersForUpgrade with a new two-entry array holding 44 and 54.
        levelNumbersForUpgrade = new int[2];
        levelNumbersForUpgrade[0] = 44;
        levelNumbersForUpgrade[1] = 54;
    }
}
