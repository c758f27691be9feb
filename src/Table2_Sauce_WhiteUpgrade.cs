/*
 * Runs a three-stage price upgrade for the table 2 white sauce, unlocked from level 23. The stored
 * count sets the price, the gem cost and a +1 selling-price preview. A click stores the next
 * count, adds effectFactor to the sauce price and redraws. Every refresh also picks the sauce
 * order sprite for ProductsGame from this stage and the lobster upgrade count.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Table2_Sauce_WhiteUpgrade : Table2_Upgrades {
    public Sprite[] upgradeOrder0Images;
    public Sprite[] upgradeOrder1Images;
    public Sprite[] upgradeOrder2Images;
    // Use this for initialization
    void Start () {
        GetComponent<Button> ().onClick.AddListener (clickOnUpgrade);
        updateStatusOfUpgrade ();
	}
    public override void updateStatusOfUpgrade(){
        // Below level 23 the item locks, with 24 shown as the unlock level.
        if(GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 23)
        {
            unlockLevelNumber = 24;
            lockUpgradeHandling();
        }else{
        isUnlocked = true;
        if(GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2SauceWhite) == 0){
            unlockedNumber = 1;
            priceOfUpgrade = 550;
            // Integer division: 550 / 15 gives 36 gems, and 950 / 15 gives 63 at the next stage.
            requiredGems = priceOfUpgrade / 15;
            advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_2_SAUCE_WHITE;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_2_SAUCE_WHITE + 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 1;
            changeStatusOfUpgradeItem(false);
        }else if(GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2SauceWhite) == 1){
            unlockedNumber = 2;
            priceOfUpgrade = 950;
            requiredGems = priceOfUpgrade / 15;
            advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_2_SAUCE_WHITE;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_2_SAUCE_WHITE + 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 1;
            changeStatusOfUpgradeItem(false);
        }else if(GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2SauceWhite) == 2){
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
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable2SauceWhite, unlockedNumber);
        GameEconomy.instance.PRICE_OF_TABLE_2_SAUCE_WHITE += effectFactor;
        updateStatusOfUpgrade();
    }

    /// <summary>
    /// Lobster count 2 selects set 2, count 1 selects set 1, and any other value selects set 0. The
    /// entry is stage minus one; for example, stage 2 with lobster count 2 reads
    /// upgradeOrder2Images[1].
    /// </summary>
    void loadOrders(){
        int lobsterPreference = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2Lobster);
        if(lobsterPreference == 2){
            ProductsGame.instance.table2SauceWhiteSprite = upgradeOrder2Images[unlockedNumber - 1];
        }else if(lobsterPreference == 1){
            ProductsGame.instance.table2SauceWhiteSprite = upgradeOrder1Images[unlockedNumber - 1];
        }else{
         ProductsGame.instance.table2SauceWhiteSprite = upgradeOrder0Images[unlockedNumber - 1];
        }
    }
}
