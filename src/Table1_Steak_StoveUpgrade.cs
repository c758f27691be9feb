/*
 * Runs a three-stage stove upgrade for the table 1 steak, keyed on the stored
 * unlockTable1SteakStoves value. Each buyable stage adds a stove, cuts
 * TIMER_OF_COOKING_TABLE_1_PATTY_STOVE by 1 and lengthens TIMER_OF_BURNING_TABLE_1_PATTY_STOVE by
 * 3. At level 5, before the first purchase, it turns on the last child under its first child and
 * takes the first price from the coin total minus 18. Buying turns that child off, saves the next
 * stage, adjusts both timers and refreshes, and the refresh shows the new before and after timer
 * values.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class Table1_Steak_StoveUpgrade : Table1_Upgrades
{
    void Start()
    {
        transform.GetComponent<Button>().onClick.AddListener(clickOnUpgrade);

        updateStatusOfUpgrade();
    }

    public override void updateStatusOfUpgrade()
    {
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 0)
        {
            unlockLevelNumber = 0;

            lockUpgradeHandling();
        }
        else
        {
            isUnlocked = true;

            if(GameEconomy.instance.getPreffrenceValue (GameConstants.unlockTable1SteakStoves) == 0)
            {
                unlockedNumber                          = 1;

                // Level 5 with stage 0 is the only case that activates the child object and uses
                // the coin-based price.
                if(GameEconomy.instance.getPreffrenceValue (GameConstants.levelNumber) == 5 && GameEconomy.instance.getPreffrenceValue (GameConstants.unlockTable1SteakStoves) == 0)
                {
                    transform.GetChild(0).GetChild(transform.GetChild(0).childCount - 1).gameObject.SetActive(true);

                    // With 318 coins the price is 300 and the gem cost is 20.
                    priceOfUpgrade          = GameEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME - 18 ;
                }
                else
                {
                    priceOfUpgrade          = 550 ;
                }

                requiredGems                = priceOfUpgrade / 15;

                advantageFrom               = GameEconomy.instance.TIMER_OF_COOKING_TABLE_1_PATTY_STOVE ;
                // This is for display only. The target shown is one below the current cooking
                // timer, matching effectFactor 1, and the timer itself changes in
                // upgradeClickedItem.
                advantageTo                 = GameEconomy.instance.TIMER_OF_COOKING_TABLE_1_PATTY_STOVE - 1 ;

                effectFactor                = 1 ;   

                quantityFrom                = 1 ;
                quantityTo                  = 2 ;


                changeStatusOfUpgradeItem(false) ;
            }
            else if(GameEconomy.instance.getPreffrenceValue (GameConstants.unlockTable1SteakStoves) == 1)
            {
                unlockedNumber                          = 2;

                priceOfUpgrade                          = 850 ;
                requiredGems                            = priceOfUpgrade / 15;

                advantageFrom                           = GameEconomy.instance.TIMER_OF_COOKING_TABLE_1_PATTY_STOVE ;
                advantageTo                             = GameEconomy.instance.TIMER_OF_COOKING_TABLE_1_PATTY_STOVE - 1 ;

                effectFactor                            = 1 ;   

                quantityFrom                            = 2 ;
                quantityTo                              = 3 ;

                changeStatusOfUpgradeItem(false) ;
            }
            else if(GameEconomy.instance.getPreffrenceValue (GameConstants.unlockTable1SteakStoves) == 2)
            {
                unlockedNumber                   = 3;

                changeStatusOfUpgradeItem(true) ;
            }
        }
    }

    void changeStatusOfUpgradeItem(bool status)
    {
        if(isUnlocked)
        {
            base.changeStatusOfUpgradeItem(status) ;
        }
    }

    public override void upgradeClickedItem()
    {
        transform.GetChild(0).GetChild(transform.GetChild(0).childCount - 1).gameObject.SetActive(false);

        GameEconomy.instance.setPreffrenceValue(GameConstants.unlockTable1SteakStoves, unlockedNumber) ;

        // With effectFactor 1, a cooking timer of 10 becomes 9 and a burning timer of 5 becomes 8.
        GameEconomy.instance.TIMER_OF_COOKING_TABLE_1_PATTY_STOVE   -= effectFactor ;
        GameEconomy.instance.TIMER_OF_BURNING_TABLE_1_PATTY_STOVE   += effectFactor + 2 ;

        updateStatusOfUpgrade() ;
    }

    public override void levelNumberForRecommendation()
    {
        // Both entries are 1000, replacing the 10 and 15 from Table1_Upgrades.
        levelNumbersForUpgrade = new int[2] ;
        
        levelNumbersForUpgrade[0]   = 1000;
        levelNumbersForUpgrade[1]   = 1000;
    }
}
