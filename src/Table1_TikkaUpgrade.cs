/*
 * Drives a three-stage upgrade button for the table 1 tikka. The stored upgradeTable1Tikka stage
 * selects the price, the gem cost and the before and after tikka price on display, and each
 * refresh hands ProductsGame the order sprite for that stage. Buying saves the next stage, adds
 * effectFactor to PRICE_OF_TABLE_1_TIKKA and refreshes.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class Table1_TikkaUpgrade : Table1_Upgrades
{
    /// <summary>
    /// Read at index unlockedNumber - 1, so three sprites are needed for stages 1 to 3.
    /// </summary>
    public Sprite[]                         upgradeOrderImages ;

    void Start()
    {
        transform.GetComponent<Button>().onClick.AddListener(clickOnUpgrade);

        updateStatusOfUpgrade();
    }

    public override void updateStatusOfUpgrade()
    {
        // Only a negative stored level locks this item, and the unlock level it reports is 0.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 0)
        {
            unlockLevelNumber = 0;

            lockUpgradeHandling();
        }
        else
        {
            isUnlocked = true;

            if(GameEconomy.instance.getPreffrenceValue (GameConstants.upgradeTable1Tikka) == 0)
            {
                // unlockedNumber is the stored stage plus one, and it is the value a purchase
                // writes back.
                unlockedNumber                          = 1;

                priceOfUpgrade                          = 400 ;
                requiredGems                            = priceOfUpgrade / 15;

                advantageFrom                           = GameEconomy.instance.PRICE_OF_TABLE_1_TIKKA;
                advantageTo                             = GameEconomy.instance.PRICE_OF_TABLE_1_TIKKA + 2;


                quantityFrom                            = 1 ;
                quantityTo                              = 1 ;

                effectFactor                            = 2 ;

                changeStatusOfUpgradeItem(false) ;
            }
            else if(GameEconomy.instance.getPreffrenceValue (GameConstants.upgradeTable1Tikka) == 1)
            {
                unlockedNumber                  = 2;
                           
                priceOfUpgrade                  = 850 ;
                requiredGems                    = priceOfUpgrade / 15;

                advantageFrom                   = GameEconomy.instance.PRICE_OF_TABLE_1_TIKKA;
                advantageTo                     = GameEconomy.instance.PRICE_OF_TABLE_1_TIKKA + 2;


                quantityFrom                    = 1 ;
                quantityTo                      = 1 ;

                effectFactor                    = 2 ;

                changeStatusOfUpgradeItem(false) ;
            }
            else if(GameEconomy.instance.getPreffrenceValue (GameConstants.upgradeTable1Tikka) == 2)
            {
                // Stage 2 is the last: only the sprite and the true flag are applied, and no new
                // price is set.
                unlockedNumber                   = 3;

                changeStatusOfUpgradeItem(true) ;
            }
        }
    }
    
    void changeStatusOfUpgradeItem(bool status)
    {
        if(isUnlocked)
        {
            ProductsGame.instance.table1TikkaSprite = upgradeOrderImages[unlockedNumber - 1] ;

            base.changeStatusOfUpgradeItem(status) ;
        }
    }

    public override void upgradeClickedItem()
    {
        // The write must come before the refresh, which reads this key to move on. From stage 1 it
        // stores 2, adds 2 to the tikka price and shows the final stage.
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable1Tikka, unlockedNumber) ;
        GameEconomy.instance.PRICE_OF_TABLE_1_TIKKA += effectFactor ;

        updateStatusOfUpgrade() ;
    }
}
