/*
 * Runs a three-stage stove upgrade for the table 2 lobster, unlocked from level 20 and keyed on
 * unlockTable2LobsterStoves. Each buyable stage adds a stove, costing 450 and then 950 coins. It
 * cuts TIMER_OF_COOKING_TABLE_2_LOBSTER_STOVE by 1 and adds 3 to
 * TIMER_OF_BURNING_TABLE_2_LOBSTER_STOVE. Buying saves the next stage, changes both timers and
 * refreshes.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class Table2_Lobster_StoveUpgrade : Table2_Upgrades
{
    void Start()
    {
        transform.GetComponent<Button>().onClick.AddListener(clickOnUpgrade);

        updateStatusOfUpgrade();
    }

    public override void updateStatusOfUpgrade()
    {
        // Levels below 20 lock this item and report 20 as the unlock level.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 20)
        {
            unlockLevelNumber = 20;

            lockUpgradeHandling();
        }
        else
        {
            isUnlocked = true;

            if(GameEconomy.instance.getPreffrenceValue (GameConstants.unlockTable2LobsterStoves) == 0)
            {
                unlockedNumber                          = 1;

                priceOfUpgrade                          = 450 ;

                // 450 / 15 gives 30 gems for the first stage.
                requiredGems                            = priceOfUpgrade / 15;

                advantageFrom                           = GameEconomy.instance.TIMER_OF_COOKING_TABLE_2_LOBSTER_STOVE ;
                // Display only: the shown target is one below the current cooking timer, matching
                // effectFactor 1.
                advantageTo                             = GameEconomy.instance.TIMER_OF_COOKING_TABLE_2_LOBSTER_STOVE - 1 ;

                effectFactor                            = 1 ;   

                quantityFrom                            = 1 ;
                quantityTo                              = 2 ;

                changeStatusOfUpgradeItem(false) ;
            }
            else if(GameEconomy.instance.getPreffrenceValue (GameConstants.unlockTable2LobsterStoves) == 1)
            {
                unlockedNumber                          = 2;

                priceOfUpgrade                          = 950 ;
                requiredGems                            = priceOfUpgrade / 15;

                advantageFrom                           = GameEconomy.instance.TIMER_OF_COOKING_TABLE_2_LOBSTER_STOVE ;
                advantageTo                             = GameEconomy.instance.TIMER_OF_COOKING_TABLE_2_LOBSTER_STOVE - 1 ;

                effectFactor                            = 1 ;   

                quantityFrom                            = 2 ;
                quantityTo                              = 3 ;

                changeStatusOfUpgradeItem(false) ;
            }
            else if(GameEconomy.instance.getPreffrenceValue (GameConstants.unlockTable2LobsterStoves) == 2)
            {
                // The last stage passes true and sets no price.
                unlockedNumber                          = 3;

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
        GameEconomy.instance.setPreffrenceValue(GameConstants.unlockTable2LobsterStoves, unlockedNumber) ;

        // With effectFactor 1, a cooking timer of 10 becomes 9 and a burning timer of 5 becomes 8.
        GameEconomy.instance.TIMER_OF_COOKING_TABLE_2_LOBSTER_STOVE -= effectFactor ;
        GameEconomy.instance.TIMER_OF_BURNING_TABLE_2_LOBSTER_STOVE += effectFactor + 2 ;

        updateStatusOfUpgrade() ;
    }

    public override void levelNumberForRecommendation()
    {
        levelNumbersForUpgrade = new int[2] ;
        
        // Recommendation levels 24 and 30 replace the defaults.
        levelNumbersForUpgrade[0]   = 24;
        levelNumbersForUpgrade[1]   = 30;
    }
}
