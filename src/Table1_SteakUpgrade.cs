/*
 * Drives a three-stage upgrade button for the table 1 steak. The stored upgradeTable1Steak stage
 * picks the price, the gem cost and the before and after steak price on display, and each refresh
 * hands ProductsGame the order sprite for that stage. Start wires the click to the inherited
 * clickOnUpgrade and refreshes. A purchase ends in upgradeClickedItem, which saves the next stage,
 * raises PRICE_OF_TABLE_1_STEAK and refreshes again.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class Table1_SteakUpgrade : Table1_Upgrades
{
    /// <summary>
    /// Read at index unlockedNumber - 1, so it needs at least three sprites, one for each of stages
    /// 1 to 3.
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

            if(GameEconomy.instance.getPreffrenceValue (GameConstants.upgradeTable1Steak) == 0)
            {
                // Stored stage 0 maps to unlockedNumber 1, and a purchase writes that number back,
                // so each buy moves the stage up by one.
                unlockedNumber                          = 1;

                priceOfUpgrade                          = 450 ;
                // Gem cost is the coin price divided by 15, for example 450 / 15 = 30 gems.
                requiredGems                            = priceOfUpgrade / 15;

                advantageFrom                           = GameEconomy.instance.PRICE_OF_TABLE_1_STEAK;
                advantageTo                             = GameEconomy.instance.PRICE_OF_TABLE_1_STEAK + 2;


                quantityFrom                            = 1 ;
                quantityTo                              = 1 ;

                effectFactor                            = 2 ;

                changeStatusOfUpgradeItem(false) ;
            }
            else if(GameEconomy.instance.getPreffrenceValue (GameConstants.upgradeTable1Steak) == 1)
            {
                unlockedNumber                  = 2;
                           
                priceOfUpgrade                  = 800 ;
                requiredGems                    = priceOfUpgrade / 15;

                advantageFrom                   = GameEconomy.instance.PRICE_OF_TABLE_1_STEAK;
                advantageTo                     = GameEconomy.instance.PRICE_OF_TABLE_1_STEAK + 2;


                quantityFrom                    = 1 ;
                quantityTo                      = 1 ;

                effectFactor                    = 2 ;

                changeStatusOfUpgradeItem(false) ;
            }
            else if(GameEconomy.instance.getPreffrenceValue (GameConstants.upgradeTable1Steak) == 2)
            {
                // This is the last stage, so no price is set and true is passed instead of false.
                unlockedNumber                   = 3;

                changeStatusOfUpgradeItem(true) ;
            }
        }
    }
    
    void changeStatusOfUpgradeItem(bool status)
    {
        if(isUnlocked)
        {
            ProductsGame.instance.table1SteakSprite = upgradeOrderImages[unlockedNumber - 1] ;

            base.changeStatusOfUpgradeItem(status) ;
        }
    }

    public override void upgradeClickedItem()
    {
        // The stage is saved before the refresh because updateStatusOfUpgrade reads this key to
        // pick the next stage. From stage 0 it stores 1 and the steak price rises by 2.
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable1Steak, unlockedNumber) ;
        GameEconomy.instance.PRICE_OF_TABLE_1_STEAK += effectFactor ;

        updateStatusOfUpgrade() ;
    }
}
