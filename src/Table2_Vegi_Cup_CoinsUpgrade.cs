/*
 * Runs a three-stage upgrade that raises the table 2 vegetable cup selling price by 2 per stage.
 * Its count is saved under a key that combines coinsUpgraded with the cup maker key, so it is
 * stored apart from the maker's own count. The cup maker upgrade calls changeCupUpgradeImages to
 * swap in the current cup artwork, which also refreshes this item. The item is locked below level
 * 20.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Table2_Vegi_Cup_CoinsUpgrade : Table2_Upgrades {
    // Use this for initialization
    void Start () {
        GetComponent<Button> ().onClick.AddListener (clickOnUpgrade);
        updateStatusOfUpgrade ();
	
	}
    public override void updateStatusOfUpgrade(){
        // Below level 20 the item locks, with 20 shown as the unlock level.
        if(GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 20)
        {
            unlockLevelNumber = 20;
            lockUpgradeHandling();
        }else{
        isUnlocked = true;
        if(GameEconomy.instance.getPreffrenceValue(GameConstants.coinsUpgraded+GameConstants.upgradeTable2VegiCupMaker) == 0){
            unlockedNumber = 1;
            priceOfUpgrade = 650;
            // Integer division: 650 / 15 gives 43 gems, and 850 / 15 gives 56 at the next stage.
            requiredGems = priceOfUpgrade / 15;
            advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_2_VEGI_CUP;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_2_VEGI_CUP + 2;
            effectFactor = 2;
                quantityFrom = 1;
                quantityTo = 1;
            changeStatusOfUpgradeItem(false);
        }else if(GameEconomy.instance.getPreffrenceValue(GameConstants.coinsUpgraded+GameConstants.upgradeTable2VegiCupMaker) == 1){
            unlockedNumber = 2;
            priceOfUpgrade = 850;
            requiredGems = priceOfUpgrade / 15;
            advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_2_VEGI_CUP;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_2_VEGI_CUP + 2;
            effectFactor = 2;
            changeStatusOfUpgradeItem(false);
                quantityFrom = 1;
                quantityTo = 1;
            changeStatusOfUpgradeItem(false);
        }else if(GameEconomy.instance.getPreffrenceValue(GameConstants.coinsUpgraded+GameConstants.upgradeTable2VegiCupMaker) == 2){
            unlockedNumber = 3;
            changeStatusOfUpgradeItem(true);
        }
        }
        
    }

    void changeStatusOfUpgradeItem(bool status){
        if(isUnlocked)
            base.changeStatusOfUpgradeItem(status);
    }
    /// <summary>
    /// Sets the button image and overwrites every entry of upgradeImages with the same cup so that
    /// all stages show it, then redraws the status.
    /// </summary>
    public void changeCupUpgradeImages(Sprite cup){
        GetComponent<Image>().sprite = cup;
        for(int i = 0;i<upgradeImages.Length;i++){
            upgradeImages[i] = cup;
        }
        updateStatusOfUpgrade();
    }
    public override void upgradeClickedItem(){
        // The price is raised before the count is stored; both steps finish before the refresh
        // reads the count again.
        GameEconomy.instance.PRICE_OF_TABLE_2_VEGI_CUP += effectFactor;
        GameEconomy.instance.setPreffrenceValue(GameConstants.coinsUpgraded+GameConstants.upgradeTable2VegiCupMaker, unlockedNumber);

        updateStatusOfUpgrade();
    }
}
