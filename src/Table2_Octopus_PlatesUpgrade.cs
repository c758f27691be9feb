/*
 * Runs a three-stage upgrade for the table 2 octopus plates. The stored count selects the price,
 * the gem cost and a plate quantity preview (1 to 2, then 2 to 3). A click stores the next count
 * and redraws. It changes no GameEconomy value, and it is locked below level 20.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Table2_Octopus_PlatesUpgrade : Table2_Upgrades {
    // Use this for initialization
    void Start () {
        GetComponent<Button> ().onClick.AddListener (clickOnUpgrade);
        updateStatusOfUpgrade ();
	}
    public override void updateStatusOfUpgrade(){
        if(GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 20)
        {
            unlockLevelNumber = 20;
            lockUpgradeHandling();
        }else{
        isUnlocked = true;
        if(GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable2OctopusPlates) == 0){
            unlockedNumber = 1;
            priceOfUpgrade = 350;
            // Integer division: 350 / 15 gives 23 gems, and 600 / 15 gives 40 at the next stage.
            requiredGems = priceOfUpgrade / 15;
            quantityFrom = 1;
            quantityTo = 2;
            changeStatusOfUpgradeItem(false);
        }else if(GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable2OctopusPlates) == 1){
            unlockedNumber = 2;
            priceOfUpgrade = 600;
            requiredGems = priceOfUpgrade / 15;
                quantityFrom = 2;
                quantityTo = 3;
            changeStatusOfUpgradeItem(false);
        }else if(GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable2OctopusPlates) == 2){
            unlockedNumber = 3;
            changeStatusOfUpgradeItem(true);
        }
        }
        
    }

    /// <summary>
    /// This is not an override, so only calls made in this class go through this unlock check
    /// before reaching the base version.
    /// </summary>
    void changeStatusOfUpgradeItem(bool status){
        if(isUnlocked)
            base.changeStatusOfUpgradeItem(status);
    }

    public override void upgradeClickedItem(){
        
        GameEconomy.instance.setPreffrenceValue(GameConstants.unlockTable2OctopusPlates, unlockedNumber);
        updateStatusOfUpgrade();
    }

    /// <summary>
    /// Replaces the inherited recommendation levels 28 and 35 with 24 and 30.
    /// </summary>
    public override void levelNumberForRecommendation(){
        levelNumbersForUpgrade = new int[2];
        levelNumbersForUpgrade[0] = 24;
        levelNumbersForUpgrade[1] = 30;
    }
}
