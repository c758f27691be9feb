/*
 * Runs a three-stage jug upgrade for table 2, keyed on upgradeTable2Jug. Each buyable stage adds a
 * jug and cuts TIMER_OF_TABLE_2_JUG by 1. Each refresh also picks the glass sprite for the stage
 * and, from stage 1 on, pushes it to the linked Table2_Glass_CoinsUpgrade, which reskins itself
 * and refreshes. ProductsGame's table 2 juice sprite is set to match the stage.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class Table2_JugUpgrade : Table2_Upgrades
{
    /// <summary>
    /// Must be assigned whenever the stored stage is 1 or more, since refreshes then call it
    /// directly.
    /// </summary>
    public Table2_Glass_CoinsUpgrade            glassCoinsUpgrade ;

    /// <summary>
    /// Indexed 0 to 2 by stage, so three sprites are required.
    /// </summary>
    public Sprite[]                             upgradedGlassImages ;

    public Sprite[]                         upgradeOrderImages ;

    public Sprite                               upgradedGlass ;

    void Start()
    {
        transform.GetComponent<Button>().onClick.AddListener(clickOnUpgrade);

        updateStatusOfUpgrade();
    }

    public override void updateStatusOfUpgrade()
    {
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 20)
        {
            unlockLevelNumber = 20;

            lockUpgradeHandling();
        }
        else
        {
            isUnlocked = true;  

            if(GameEconomy.instance.getPreffrenceValue (GameConstants.upgradeTable2Jug) == 0)
            {
                unlockedNumber                      = 1;

                priceOfUpgrade                      = 450 ;

                requiredGems                        = priceOfUpgrade / 15;

                advantageFrom                       = GameEconomy.instance.TIMER_OF_TABLE_2_JUG ;
                advantageTo                         = GameEconomy.instance.TIMER_OF_TABLE_2_JUG - 1;

                effectFactor                        = 1 ;   

                quantityFrom                        = 1 ;
                quantityTo                          = 2 ;

                // At stage 0 the glass sprite is chosen but not sent to the glass upgrade.
                upgradedGlass                       = upgradedGlassImages[0] ;

                changeStatusOfUpgradeItem(false) ;
            }

            // These are separate ifs rather than else-if. The stored stage does not change during
            // a refresh, so only one block runs.
            if(GameEconomy.instance.getPreffrenceValue (GameConstants.upgradeTable2Jug) == 1)
            {
                unlockedNumber                  = 2;
                    
                priceOfUpgrade                  = 1050 ;
                    
                requiredGems                    = priceOfUpgrade / 15;
                    
                advantageFrom                   = GameEconomy.instance.TIMER_OF_TABLE_2_JUG ;
                advantageTo                     = GameEconomy.instance.TIMER_OF_TABLE_2_JUG - 1 ;

                effectFactor                    = 1 ;   
                    
                quantityFrom                    = 2 ;
                quantityTo                      = 3 ;

                upgradedGlass                   = upgradedGlassImages[1] ;
                // Reskins the glass upgrade and makes it refresh itself as well.
                glassCoinsUpgrade.changeGlassUpgradeImages(upgradedGlass) ;

                changeStatusOfUpgradeItem(false) ;
            }

            if(GameEconomy.instance.getPreffrenceValue (GameConstants.upgradeTable2Jug) == 2)
            {
                unlockedNumber                   = 3;
                    
                upgradedGlass                    = upgradedGlassImages[2] ;
                glassCoinsUpgrade.changeGlassUpgradeImages(upgradedGlass) ;

                changeStatusOfUpgradeItem(true) ;
            }
        }
    }
    
    void changeStatusOfUpgradeItem(bool status)
    {
        if(isUnlocked)
        {
            // Uses unlockedNumber - 1, so upgradeOrderImages needs three entries.
            ProductsGame.instance.table2juiceSprite = upgradeOrderImages[unlockedNumber - 1] ;

            base.changeStatusOfUpgradeItem(status) ;
        }
    }
    
    public override void upgradeClickedItem()
    {
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable2Jug , unlockedNumber) ;  

        // Lowers the jug timer by effectFactor after saving the stage, for example from 8 to 7.
        GameEconomy.instance.TIMER_OF_TABLE_2_JUG -= effectFactor;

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
