/*
 * Runs the empanada plates upgrade on table 3, which unlocks from stored level 40 and has tiers at
 * 1850 and 2800 coins. It only changes a quantity: each tier previews one more, 1 to 2 and then 2
 * to 3. A purchase saves the new count and refreshes, and no price or timer changes here.
 * levelNumberForRecommendation lists levels 44 and 52.
 */
using UnityEngine;
using UnityEngine.UI;

public class Table3_Empanada_PlatesUpgrade : Table3_Upgrades {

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
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable3EmpanadaPlates) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 1850;
                // No advantage or effectFactor field is set, so the base keeps whatever values it
                // already holds for them.
                requiredGems = priceOfUpgrade / 15;
                quantityFrom = 1;
                quantityTo = 2;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable3EmpanadaPlates) == 1)
            {
                unlockedNumber = 2;
                priceOfUpgrade = 2800;
                requiredGems = priceOfUpgrade / 15;
                quantityFrom = 2;
                quantityTo = 3;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable3EmpanadaPlates) == 2)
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
        // Saving the count is the whole effect of a purchase here. The refresh then shows tier 2
        // or the maxed state.
        GameEconomy.instance.setPreffrenceValue(GameConstants.unlockTable3EmpanadaPlates, unlockedNumber);
        updateStatusOfUpgrade();
    }

    public override void levelNumberForRecommendation()
    {
        levelNumbersForUpgrade = new int[2];
        levelNumbersForUpgrade[0] = 44;
        levelNumbersForUpgrade[1] = 52;
    } 
}
