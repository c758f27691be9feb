/*
 * Runs a three-stage price upgrade for the table 2 cucumber salad, unlocked from level 22. The
 * stored count sets the price, the gem cost and a +1 selling-price preview. A click stores the
 * next count, adds effectFactor to the salad price in GameEconomy and redraws. Each refresh also
 * sets the salad order sprite in ProductsGame, chosen by both this stage and the octopus upgrade
 * count.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Table2_Salad_CucumberUpgrade : Table2_Upgrades {
    public Sprite[] upgradeOrder0Images;
    public Sprite[] upgradeOrder1Images;
    public Sprite[] upgradeOrder2Images;
    // Use this for initialization
    void Start () {
        GetComponent<Button> ().onClick.AddListener (clickOnUpgrade);
        updateStatusOfUpgrade ();
	}
    public override void updateStatusOfUpgrade(){
        // Below level 22 the item locks, with 23 shown as the unlock level.
        if(GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 22)
        {
            unlockLevelNumber = 23;
            lockUpgradeHandling();
        }else{
        isUnlocked = true;
        if(GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2SaladCucumber) == 0){
            unlockedNumber = 1;
            priceOfUpgrade = 450;
            // Integer division: 450 / 15 gives 30 gems, and 750 / 15 gives 50 at the next stage.
            requiredGems = priceOfUpgrade / 15;
            advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_2_SALAD_CUCUMBER;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_2_SALAD_CUCUMBER + 1;
                quantityFrom = 1;
                quantityTo = 1;
                effectFactor = 1;
            changeStatusOfUpgradeItem(false);
        }else if(GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2SaladCucumber) == 1){
            unlockedNumber = 2;
            priceOfUpgrade = 750;
            requiredGems = priceOfUpgrade / 15;
            advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_2_SALAD_CUCUMBER;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_2_SALAD_CUCUMBER + 1;
                quantityFrom = 1;
                quantityTo = 1;
                effectFactor = 1;
            changeStatusOfUpgradeItem(false);
        }else if(GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2SaladCucumber) == 2){
            unlockedNumber = 3;
            // A stored count above 2 matches no branch, so the fields keep their earlier values
            // and the base method is not called.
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
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable2SaladCucumber, unlockedNumber);
        GameEconomy.instance.PRICE_OF_TABLE_2_SALAD_CUCUMBER += effectFactor;
        updateStatusOfUpgrade();
    }

    void loadOrders(){
        // The octopus upgrade count picks the sprite set.
        int octopusPreference = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2Octopus);
        // Counts 2 and 1 get their own sets, and any other value falls back to set 0. Each set is
        // indexed by stage minus one, so it needs three entries.
        if(octopusPreference == 2){
            ProductsGame.instance.table2SaladCucumberSprite = upgradeOrder2Images[unlockedNumber - 1];
        }else if(octopusPreference == 1){
            ProductsGame.instance.table2SaladCucumberSprite = upgradeOrder1Images[unlockedNumber - 1];
        }else{
         ProductsGame.instance.table2SaladCucumberSprite = upgradeOrder0Images[unlockedNumber - 1];
        }
    }
}
