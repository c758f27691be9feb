/*
 * Runs a three-stage upgrade for the table 2 vegetable cup maker. Each purchase cuts the maker
 * timer by 1, and the quantity preview moves from 1 up to 3. The stage also chooses a cup sprite
 * from upgradedCupImages; at stages 2 and 3 that sprite is pushed to the linked coins upgrade, and
 * the matching order sprite goes to ProductsGame. Clicks store the next count, lower the timer and
 * redraw.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Table2_Vegi_Cup_MakerUpgrade : Table2_Upgrades {
    public Sprite[] upgradeOrderImages;
    public Table2_Vegi_Cup_CoinsUpgrade vegiCupCoinsUpgrade;
    public Sprite[] upgradedCupImages;
    public Sprite upgradedCup;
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
        if(GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2VegiCupMaker) == 0){
            unlockedNumber = 1;
            priceOfUpgrade = 450;
            requiredGems = priceOfUpgrade / 15;
            advantageFrom = GameEconomy.instance.TIMER_OF_TABLE_2_VEGI_CUP_MAKER;
            advantageTo = GameEconomy.instance.TIMER_OF_TABLE_2_VEGI_CUP_MAKER - 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 2;
                // At the first stage the cup is chosen but not sent to vegiCupCoinsUpgrade.
                upgradedCup = upgradedCupImages[0];
            changeStatusOfUpgradeItem(false);
        }
        // These are separate ifs rather than else-ifs, but each compares the same stored count, so
        // only one branch runs per refresh.
        if(GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2VegiCupMaker) == 1){
            unlockedNumber = 2;
            priceOfUpgrade = 1050;
            // Integer division: 1050 / 15 gives 70 gems, against 450 / 15 = 30 at the first stage.
            requiredGems = priceOfUpgrade / 15;
            advantageFrom = GameEconomy.instance.TIMER_OF_TABLE_2_VEGI_CUP_MAKER;
            advantageTo = GameEconomy.instance.TIMER_OF_TABLE_2_VEGI_CUP_MAKER - 1;
            effectFactor = 1;
            quantityFrom = 2;
            quantityTo = 3;
            upgradedCup = upgradedCupImages[1];
            // vegiCupCoinsUpgrade must be assigned once the count reaches 1, and this call also
            // refreshes that item.
            vegiCupCoinsUpgrade.changeCupUpgradeImages(upgradedCup);
            changeStatusOfUpgradeItem(false);
        }
        if(GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2VegiCupMaker) == 2){
            unlockedNumber = 3;
            upgradedCup = upgradedCupImages[2];
            vegiCupCoinsUpgrade.changeCupUpgradeImages(upgradedCup);
            changeStatusOfUpgradeItem(true);
        }
        }
        
    }

    void changeStatusOfUpgradeItem(bool status){
        if (isUnlocked)
        {
            // Stage n reads upgradeOrderImages[n - 1], so three entries are needed.
            ProductsGame.instance.table2VegiCupSprite = upgradeOrderImages[unlockedNumber - 1];
            base.changeStatusOfUpgradeItem(status);
        }
    }

    public override void upgradeClickedItem(){
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable2VegiCupMaker, unlockedNumber);
        // The timer drops by effectFactor, which is 1 here (for example, 5 becomes 4), matching
        // the preview.
        GameEconomy.instance.TIMER_OF_TABLE_2_VEGI_CUP_MAKER -= effectFactor;
        updateStatusOfUpgrade();
    }
    /// <summary>
    /// Recommends levels 24 and 30 instead of the shared 28 and 35.
    /// </summary>
    public override void levelNumberForRecommendation(){
        levelNumbersForUpgrade = new int[2];
        levelNumbersForUpgrade[0] = 24;
        levelNumbersForUpgrade[1] = 30;
    }
}
