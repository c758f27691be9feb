/*
 * Runs a three-stage plates upgrade for the table 2 lobster, unlocked from level 20 and keyed on
 * unlockTable2LobsterPlates. It takes the plate count from 1 to 2 for 350 coins and then from 2 to
 * 3 for 600 coins. Buying only saves the next stage and refreshes.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class Table2_Lobster_PlatesUpgrade : Table2_Upgrades
{
    void Start()
    {
        transform.GetComponent<Button>().onClick.AddListener(clickOnUpgrade);

        updateStatusOfUpgrade();
    }

    public override void updateStatusOfUpgrade()
    {
        // Below level 20 the item is locked with 20 as its unlock level.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 20)
        {
            unlockLevelNumber = 20;

            lockUpgradeHandling();
        }
        else
        {
            isUnlocked = true;

            if(GameEconomy.instance.getPreffrenceValue (GameConstants.unlockTable2LobsterPlates) == 0)
            {
                unlockedNumber                      = 1;

                priceOfUpgrade                      = 350 ;

                requiredGems                        = priceOfUpgrade / 15;

                quantityFrom                        = 1 ;
                quantityTo                          = 2 ;

                changeStatusOfUpgradeItem(false) ;
            }

            else if(GameEconomy.instance.getPreffrenceValue (GameConstants.unlockTable2LobsterPlates) == 1)
            {
                unlockedNumber                      = 2;

                priceOfUpgrade                      = 600 ;
                // 600 / 15 gives a gem cost of 40.
                requiredGems                        = priceOfUpgrade / 15;

                quantityFrom                        = 2 ;
                quantityTo                          = 3 ;

                changeStatusOfUpgradeItem(false) ;
            }
            else if(GameEconomy.instance.getPreffrenceValue (GameConstants.unlockTable2LobsterPlates) == 2)
            {
                // The last stage passes true and sets no price.
                unlockedNumber                       = 3;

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
        // Stores unlockedNumber, one above the stage just read, before the refresh reads it.
        GameEconomy.instance.setPreffrenceValue(GameConstants.unlockTable2LobsterPlates, unlockedNumber) ;      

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
