/*
 * Runs a three-stage upgrade for the table 2 octopus stove. Each purchase shortens the cooking
 * timer and lengthens the burning timer in GameEconomy. The stored count picks the price, the gem
 * cost, the stove quantity preview and the timer preview. Clicking stores the next count, changes
 * both timers and then redraws from the new count; the item is locked below level 20.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Table2_Octopus_StoveUpgrade : Table2_Upgrades {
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
        if(GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable2OctopusStoves) == 0){
            unlockedNumber = 1;
            priceOfUpgrade = 450;
            // Integer division: 450 / 15 gives 30 gems, and 800 / 15 gives 53 at the next stage.
            requiredGems = priceOfUpgrade / 15;
            advantageFrom = GameEconomy.instance.TIMER_OF_COOKING_TABLE_2_OCTOPUS_STOVE;
            // The preview subtracts the same 1 that upgradeClickedItem later takes off the cooking
            // timer.
            advantageTo = GameEconomy.instance.TIMER_OF_COOKING_TABLE_2_OCTOPUS_STOVE - 1;
            effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 2;
            changeStatusOfUpgradeItem(false);
        }else if(GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable2OctopusStoves) == 1){
            unlockedNumber = 2;
            priceOfUpgrade = 800;
            requiredGems = priceOfUpgrade / 15;
            advantageFrom = GameEconomy.instance.TIMER_OF_COOKING_TABLE_2_OCTOPUS_STOVE;
            advantageTo = GameEconomy.instance.TIMER_OF_COOKING_TABLE_2_OCTOPUS_STOVE - 1;
            effectFactor = 1;
                quantityFrom = 2;
                quantityTo = 3;
            changeStatusOfUpgradeItem(false);
        }else if(GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable2OctopusStoves) == 2){
            unlockedNumber = 3;
            // Count 2 ends the chain, so no price, preview or timer effect is set for it.
            changeStatusOfUpgradeItem(true);
        }
        }
        
    }

    void changeStatusOfUpgradeItem(bool status){
        if(isUnlocked)
            base.changeStatusOfUpgradeItem(status);
    }

    public override void upgradeClickedItem(){
        
        GameEconomy.instance.setPreffrenceValue(GameConstants.unlockTable2OctopusStoves, unlockedNumber);
        // With effectFactor 1 the cooking timer drops by 1 and the burning timer grows by 3; for
        // example, cook 6 becomes 5 and burn 4 becomes 7.
        GameEconomy.instance.TIMER_OF_COOKING_TABLE_2_OCTOPUS_STOVE -= effectFactor;
        GameEconomy.instance.TIMER_OF_BURNING_TABLE_2_OCTOPUS_STOVE += (effectFactor + 2);
        updateStatusOfUpgrade();
    }

    /// <summary>
    /// Recommends levels 23 and 30 instead of the shared 28 and 35.
    /// </summary>
    public override void levelNumberForRecommendation(){
        levelNumbersForUpgrade = new int[2];
        levelNumbersForUpgrade[0] = 23;
        levelNumbersForUpgrade[1] = 30;
    }
}
