/*
 * Runs a three-stage upgrade for the table 3 chicken steamer, unlocked from level 42. Each
 * purchase lowers the steamer timer in GameEconomy by 1 and widens the quantity preview. From the
 * second stage on, it hands a chicken sprite from upgradedChickenImages to the linked
 * Table3_Chicken_Upgrade. Every refresh puts the stage's order sprite into ProductsGame, and a
 * click stores the next count, lowers the timer and redraws.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Table3_Chicken_SteamerUpgrade : Table3_Upgrades {
    public Sprite[] upgradeOrderImages;
    public Table3_Chicken_Upgrade table3_Chicken_Upgrade;
    public Sprite[] upgradedChickenImages;
    public Sprite upgradeChicken;
    // Use this for initialization
    void Start () {
        GetComponent<Button> ().onClick.AddListener (clickOnUpgrade);
        updateStatusOfUpgrade ();
	
	}
    public override void updateStatusOfUpgrade(){
        // Levels below 42 lock the item, with 43 shown as the unlock level.
        if(GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 42)
        {
            unlockLevelNumber = 43;
            lockUpgradeHandling();
        }else{
        isUnlocked = true;
        if(GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3ChickenSteamer) == 0){
            unlockedNumber = 1;
            priceOfUpgrade = 2250;
            // Integer division: 2250 / 15 gives 150 gems, and 3150 / 15 gives 210 at the next
            // stage.
            requiredGems = priceOfUpgrade / 15;
            advantageFrom = GameEconomy.instance.TIMER_OF_TABLE_3_CHICKEN_STEAMER;
            // The preview shows the drop of effectFactor that upgradeClickedItem subtracts.
            advantageTo = GameEconomy.instance.TIMER_OF_TABLE_3_CHICKEN_STEAMER - 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 2;
            changeStatusOfUpgradeItem(false);
        }else if(GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3ChickenSteamer) == 1){
            unlockedNumber = 2;
            priceOfUpgrade = 3150;
            requiredGems = priceOfUpgrade / 15;
            advantageFrom = GameEconomy.instance.TIMER_OF_TABLE_3_CHICKEN_STEAMER;
            advantageTo = GameEconomy.instance.TIMER_OF_TABLE_3_CHICKEN_STEAMER - 1;
                effectFactor = 1;
                quantityFrom = 2;
                quantityTo = 3;
                // Only entries 1 and 2 of upgradedChickenImages are read, and
                // table3_Chicken_Upgrade must be assigned once the count reaches 1.
                upgradeChicken = upgradedChickenImages[1];
                table3_Chicken_Upgrade.changeChickenUpgradeImages(upgradeChicken);
            changeStatusOfUpgradeItem(false);
        }else if(GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3ChickenSteamer) == 2){
            unlockedNumber = 3;
            upgradeChicken = upgradedChickenImages[2];
                table3_Chicken_Upgrade.changeChickenUpgradeImages(upgradeChicken);
            // A stored count above 2 matches no branch, so the sprite and status stay as they
            // were.
            changeStatusOfUpgradeItem(true);
        }
        }
        
    }

    void changeStatusOfUpgradeItem(bool status){
        if (isUnlocked)
        {
            // Stage n reads upgradeOrderImages[n - 1], and this runs only once the unlock check
            // has passed.
            ProductsGame.instance.table3ChickenSprite = upgradeOrderImages[unlockedNumber - 1];
            base.changeStatusOfUpgradeItem(status);
        }
        
    }

    public override void upgradeClickedItem(){
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable3ChickenSteamer, unlockedNumber);
        // With effectFactor 1 the timer goes, for example, from 6 to 5; the count is stored first
        // so the refresh shows the next stage.
        GameEconomy.instance.TIMER_OF_TABLE_3_CHICKEN_STEAMER -= effectFactor;
        updateStatusOfUpgrade();
    }
    /// <summary>
    /// Recommends levels 45 and 55.
    /// </summary>
    public override void levelNumberForRecommendation(){
        levelNumbersForUpgrade = new int[2];
        levelNumbersForUpgrade[0] = 45;
        levelNumbersForUpgrade[1] = 55;
    }
}
