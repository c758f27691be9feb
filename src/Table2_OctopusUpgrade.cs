/*
 * Drives a three-stage upgrade button for the table 2 octopus dish. The stored upgrade count (0, 1
 * or 2) picks the price, the gem cost and the selling-price preview. A click stores the next
 * count, adds effectFactor to the octopus selling price in GameEconomy and redraws the button. The
 * current stage also picks which order sprite ProductsGame shows, and below level 20 the item is
 * locked instead.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Table2_OctopusUpgrade : Table2_Upgrades {
    public Sprite[] upgradeOrderImages;
    // Use this for initialization
    void Start () {
        GetComponent<Button> ().onClick.AddListener (clickOnUpgrade);
        updateStatusOfUpgrade ();
	}
    public override void updateStatusOfUpgrade(){
        // Player level gates everything; below 20 no stage field is set and only the lock path
        // runs.
        if(GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 20)
        {
            unlockLevelNumber = 20;
            lockUpgradeHandling();
        }else{
        isUnlocked = true;
        if(GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2Octopus) == 0){
            unlockedNumber = 1;
            priceOfUpgrade = 450;
            // Integer division: 450 / 15 gives 30 gems here, and 800 / 15 gives 53 at the next
            // stage.
            requiredGems = priceOfUpgrade / 15;
            advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_2_OCTOPUS;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_2_OCTOPUS + 2;
                quantityFrom = 1;
                quantityTo = 1;
                effectFactor = 2;
            changeStatusOfUpgradeItem(false);
        }else if(GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2Octopus) == 1){
            unlockedNumber = 2;
            priceOfUpgrade = 800;
            requiredGems = priceOfUpgrade / 15;
            advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_2_OCTOPUS;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_2_OCTOPUS + 2;
                quantityFrom = 1;
                quantityTo = 1;
                effectFactor = 2;
            changeStatusOfUpgradeItem(false);
        }else if(GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2Octopus) == 2){
            unlockedNumber = 3;
            // Count 2 is the last stage: no price is set, and true is passed to the base method
            // instead of false.
            changeStatusOfUpgradeItem(true);
        }
        }
        
    }

    void changeStatusOfUpgradeItem(bool status){
        if (isUnlocked)
        {
            // Stage n reads entry n - 1, so upgradeOrderImages needs three entries; the sprite is
            // stored before the base method runs.
            ProductsGame.instance.table2OctopusSprite = upgradeOrderImages[unlockedNumber - 1];
            base.changeStatusOfUpgradeItem(status);
        }
    }

    public override void upgradeClickedItem(){
        
        // Storing unlockedNumber moves the count on by one (0 becomes 1), so the refresh below
        // shows the next stage; the selling price rises by 2 per purchase.
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable2Octopus, unlockedNumber);
        GameEconomy.instance.PRICE_OF_TABLE_2_OCTOPUS += effectFactor;
        updateStatusOfUpgrade();
    }
}
