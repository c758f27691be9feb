/*
 * Drives a three-stage upgrade for the table 2 lobster, unlocked from level 20 and keyed on
 * upgradeTable2Lobster. Each refresh picks the price and the before and after lobster price for
 * the stored stage and sets ProductsGame's lobster order sprite. Buying saves the next stage, adds
 * 2 to PRICE_OF_TABLE_2_LOBSTER and refreshes.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class Table2_LobsterUpgrade : Table2_Upgrades
{
    /// <summary>
    /// Read at index unlockedNumber - 1, so three sprites are needed.
    /// </summary>
    public Sprite[]                         upgradeOrderImages ;

    void Start()
    {
        transform.GetComponent<Button>().onClick.AddListener(clickOnUpgrade);

        updateStatusOfUpgrade();
    }

    public override void updateStatusOfUpgrade()
    {
        // Levels below 20 lock the item, and 20 is reported as the unlock level.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 20)
        {
            unlockLevelNumber = 20;

            lockUpgradeHandling();
        }
        else
        {
            isUnlocked = true;

            if(GameEconomy.instance.getPreffrenceValue (GameConstants.upgradeTable2Lobster) == 0)
            {
                // The stored stage plus one becomes unlockedNumber, and that is the value a
                // purchase saves.
                unlockedNumber                          = 1;

                priceOfUpgrade                          = 400 ;
                requiredGems                            = priceOfUpgrade / 15;

                advantageFrom                           = GameEconomy.instance.PRICE_OF_TABLE_2_LOBSTER;
                advantageTo                             = GameEconomy.instance.PRICE_OF_TABLE_2_LOBSTER + 2;

                quantityFrom                            = 1 ;
                quantityTo                              = 1 ;

                effectFactor                            = 2 ;

                changeStatusOfUpgradeItem(false) ;
            }
            else if(GameEconomy.instance.getPreffrenceValue (GameConstants.upgradeTable2Lobster) == 1)
            {
                unlockedNumber                          = 2;

                priceOfUpgrade                          = 700 ;

                requiredGems                            = priceOfUpgrade / 15;

                advantageFrom                           = GameEconomy.instance.PRICE_OF_TABLE_2_LOBSTER;
                advantageTo                             = GameEconomy.instance.PRICE_OF_TABLE_2_LOBSTER + 2;

                quantityFrom                            = 1 ;
                quantityTo                              = 1 ;

                effectFactor                            = 2 ;

                changeStatusOfUpgradeItem(false) ;
            }
            else if(GameEconomy.instance.getPreffrenceValue (GameConstants.upgradeTable2Lobster) == 2)
            {
                // At the final stage no price is set and true is passed.
                unlockedNumber                           = 3;

                changeStatusOfUpgradeItem(true) ;
            }
        }
    }
    
    void changeStatusOfUpgradeItem(bool status)
    {
        if(isUnlocked)
        {
            ProductsGame.instance.table2LobsterSprite = upgradeOrderImages[unlockedNumber - 1] ;

            base.changeStatusOfUpgradeItem(status) ;
        }
    }

    public override void upgradeClickedItem()
    {
        // The stage is saved first so the refresh advances. From stage 0 it stores 1 and a lobster
        // price of 10 becomes 12.
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable2Lobster, unlockedNumber) ;
        GameEconomy.instance.PRICE_OF_TABLE_2_LOBSTER += effectFactor ;

        updateStatusOfUpgrade() ;
    }
}
