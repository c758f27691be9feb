/*
 * Runs a three-stage price upgrade for the table 2 onion salad, unlocked from level 24. The stored
 * count sets the price, the gem cost and a +1 selling-price preview. A click stores the next
 * count, adds effectFactor to the onion salad price and redraws. Every refresh also picks the
 * onion salad order sprite for ProductsGame from this stage and the octopus upgrade count.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Table2_Salad_Onion_Upgrade : Table2_Upgrades {
    public Sprite[] upgradeOrder0Images;
    public Sprite[] upgradeOrder1Images;
    public Sprite[] upgradeOrder2Images;
    // Use this for initialization
    void Start () {
        GetComponent<Button> ().onClick.AddListener (clickOnUpgrade);
        updateStatusOfUpgrade ();
	}
    public override void updateStatusOfUpgrade(){
        // Below level 24 the item locks, with 25 shown as the unlock level.
        if(GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 24)
        {
            unlockLevelNumber = 25;
            lockUpgradeHandling();
        }else{
        isUnlocked = true;
        if(GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2SaladOnion) == 0){
            unlockedNumber = 1;
            priceOfUpgrade = 650;
            // Integer division: 650 / 15 gives 43 gems, and 950 / 15 gives 63 at the next stage.
            requiredGems = priceOfUpgrade / 15;
            advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_2_SALAD_ONION;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_2_SALAD_ONION + 1;
            effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 1;
            changeStatusOfUpgradeItem(false);
        }else if(GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2SaladOnion) == 1){
            unlockedNumber = 2;
            priceOfUpgrade = 950;
            requiredGems = priceOfUpgrade / 15;
            advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_2_SALAD_ONION;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_2_SALAD_ONION + 1;
            effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 1;
            changeStatusOfUpgradeItem(false);
        }else if(GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2SaladOnion) == 2){
            unlockedNumber = 3;
            // A stored count above 2 matches no branch, so nothing is refreshed.
            changeStatusOfUpgradeItem(true);
        }
        }
        
    }

    void changeStatusOfUpgradeItem(bool status){
        if (isUnlocked)
        {
            loadOrders();
            base.changeStatusOfUpgradeItem(status);
        }
    }

    public override void upgradeClickedItem(){
        
        // The count is written before the refresh so that the refresh reads the next stage; the
        // price rises by 1 per purchase.
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable2SaladOnion, unlockedNumber);
        GameEconomy.instance.PRICE_OF_TABLE_2_SALAD_ONION += effectFactor;
        updateStatusOfUpgrade();
    }

    /// <summary>
    /// Octopus count 2 selects set 2, count 1 selects set 1, and any other value selects set 0. The
    /// entry is stage minus one; for example, stage 3 with octopus count 0 reads
    /// upgradeOrder0Images[2].
    /// </summary>
    void loadOrders(){
        int octopusPreference = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2Octopus);
        if(octopusPreference == 2){
            ProductsGame.instance.table2SaladOnionsSprite = upgradeOrder2Images[unlockedNumber - 1];
        }else if(octopusPreference == 1){
            ProductsGame.instance.table2SaladOnionsSprite = upgradeOrder1Images[unlockedNumber - 1];
        }else{
         ProductsGame.instance.table2SaladOnionsSprite = upgradeOrder0Images[unlockedNumber - 1];
        }
    }
}
