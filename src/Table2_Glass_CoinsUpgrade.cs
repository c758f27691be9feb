/*
 * Runs a three-stage coin upgrade for table 2 glasses, keyed on the combined preference key
 * coinsUpgraded + upgradeTable2Jug. Each buyable stage adds 2 to PRICE_OF_TABLE_2_JUICE, and the
 * item unlocks from level 20. Table2_JugUpgrade calls changeGlassUpgradeImages to reskin this
 * button with its current glass sprite, and that call also refreshes the item.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class Table2_Glass_CoinsUpgrade : Table2_Upgrades
{
    void Start()
    {
        transform.GetComponent<Button>().onClick.AddListener(clickOnUpgrade);

        updateStatusOfUpgrade();
    }

    public override void updateStatusOfUpgrade()
    {
        // Below level 20 the item is locked and reports 20 as its unlock level.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 20)
        {
            unlockLevelNumber = 20;

            lockUpgradeHandling();
        }
        else
        {
            isUnlocked = true;

            if(GameEconomy.instance.getPreffrenceValue (GameConstants.coinsUpgraded + GameConstants.upgradeTable2Jug) == 0)
            {
                unlockedNumber                      = 1;

                // The first stage costs 650 coins; gems are always a fifteenth of the coin price.
                priceOfUpgrade                      = 650 ;

                requiredGems                        = priceOfUpgrade / 15;

                advantageFrom                       = GameEconomy.instance.PRICE_OF_TABLE_2_JUICE;
                advantageTo                         = GameEconomy.instance.PRICE_OF_TABLE_2_JUICE + 2;

                effectFactor                        = 2 ;

                quantityFrom                        = 1 ;
                quantityTo                          = 1 ;

                changeStatusOfUpgradeItem(false) ;
            }

            else if(GameEconomy.instance.getPreffrenceValue (GameConstants.coinsUpgraded + GameConstants.upgradeTable2Jug) == 1)
            {
                unlockedNumber                      = 2;

                priceOfUpgrade                      = 850 ;

                requiredGems                        = priceOfUpgrade / 15;

                advantageFrom                       = GameEconomy.instance.PRICE_OF_TABLE_2_JUICE;
                advantageTo                         = GameEconomy.instance.PRICE_OF_TABLE_2_JUICE + 2;

                effectFactor                        = 2 ;

                changeStatusOfUpgradeItem(false) ;

                quantityFrom                        = 1 ;
                quantityTo                          = 1 ;

                changeStatusOfUpgradeItem(false) ;
            }
            else if(GameEconomy.instance.getPreffrenceValue (GameConstants.coinsUpgraded + GameConstants.upgradeTable2Jug) == 2)
            {
                // This is the last stage, so the true flag is passed and no price is set.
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
 
    /// <summary>
    /// Replaces the button sprite and every entry of the inherited upgradeImages with the given
    /// sprite, then refreshes so the status display picks up the new images. Table2_JugUpgrade
    /// calls it at jug stages 1 and 2.
    /// </summary>
    public void changeGlassUpgradeImages(Sprite glass)
    {
        transform.GetComponent<Image>().sprite = glass;

        for(int i = 0; i < upgradeImages.Length; i++)
        {
            upgradeImages[i] = glass;
        }

        updateStatusOfUpgrade() ;
    }


    public override void upgradeClickedItem()
    {
        // Both writes finish before the refresh, which reads the saved stage and the new juice
        // price for the next display. From stage 0 the price goes up by 2 and stage 1 is stored.
        GameEconomy.instance.PRICE_OF_TABLE_2_JUICE += effectFactor ;

        GameEconomy.instance.setPreffrenceValue(GameConstants.coinsUpgraded + GameConstants.upgradeTable2Jug, unlockedNumber) ;

        updateStatusOfUpgrade() ;
    }
}
