/*
 * Runs a three-stage price upgrade for table 2 pasta, unlocked from level 26. The stored count
 * sets the price, the gem cost and a +1 selling-price preview. A click stores the next count, adds
 * effectFactor to the pasta price and redraws. The pasta order sprite depends on two stored
 * counts, this one and the lobster upgrade count, so it is chosen again on every refresh.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Table2_PastaUpgrade : Table2_Upgrades {
    public Sprite[] upgradeOrder0Images;
    public Sprite[] upgradeOrder1Images;
    public Sprite[] upgradeOrder2Images;
    // Use this for initialization
    void Start () {
        GetComponent<Button> ().onClick.AddListener (clickOnUpgrade);
        updateStatusOfUpgrade ();
	}
    public override void updateStatusOfUpgrade(){
        // Levels below 26 lock the item while 27 is shown as the unlock level.
        if(GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 26)
        {
            unlockLevelNumber = 27;
            lockUpgradeHandling();
        }else{
        isUnlocked = true;
        if(GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2Pata) == 0){
            unlockedNumber = 1;
            priceOfUpgrade = 650;
            // Integer division: 650 / 15 gives 43 gems, and 950 / 15 gives 63 at the next stage.
            requiredGems = priceOfUpgrade / 15;
            advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_2_PASTA;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_2_PASTA + 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 1;
            changeStatusOfUpgradeItem(false);
        }else if(GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2Pata) == 1){
            unlockedNumber = 2;
            priceOfUpgrade = 950;
            requiredGems = priceOfUpgrade / 15;
            advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_2_PASTA;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_2_PASTA + 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 1;
            changeStatusOfUpgradeItem(false);
        }else if(GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2Pata) == 2){
            unlockedNumber = 3;
            changeStatusOfUpgradeItem(true);
        }
        }
        
    }

    void changeStatusOfUpgradeItem(bool status){
        if (isUnlocked)
        {
            // The sprite is picked before the base method runs, on every status refresh while the
            // item is unlocked.
            loadOrders();
            base.changeStatusOfUpgradeItem(status);
        } 
    }

    public override void upgradeClickedItem(){
        
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable2Pata, unlockedNumber);
        GameEconomy.instance.PRICE_OF_TABLE_2_PASTA += effectFactor;
        updateStatusOfUpgrade();
    }

    /// <summary>
    /// Picks one of three sprite sets by the lobster upgrade count, and an entry by this stage. For
    /// example, lobster count 1 and pasta stage 2 give upgradeOrder1Images[1]. Any lobster count
    /// other than 1 or 2, including 0, uses set 0.
    /// </summary>
    void loadOrders(){
        int lobsterPreference = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2Lobster);
        if(lobsterPreference == 2){
            ProductsGame.instance.table2PastaSprite = upgradeOrder2Images[unlockedNumber - 1];
        }else if(lobsterPreference == 1){
            ProductsGame.instance.table2PastaSprite = upgradeOrder1Images[unlockedNumber - 1];
        }else{
         ProductsGame.instance.table2PastaSprite = upgradeOrder0Images[unlockedNumber - 1];
        }
    }
}
