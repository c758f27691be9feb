/*
 * Runs a three-stage plates upgrade for the table 1 steak, keyed on the stored
 * unlockTable1SteakPlates value, and takes the plate count from 1 to 2 and then from 2 to 3. At
 * level 4, before the first purchase, it turns on the last child under its first child and prices
 * the first stage from the coin total. Buying turns that child off again, saves the next stage and
 * refreshes.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class Table1_Steak_PlatesUpgrade : Table1_Upgrades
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

            if(GameEconomy.instance.getPreffrenceValue (GameConstants.unlockTable1SteakPlates) == 0)
            {
                unlockedNumber                  = 1;

                // The second test repeats the enclosing branch condition, so only the level check
                // decides here.
                if(GameEconomy.instance.getPreffrenceValue (GameConstants.levelNumber) == 4 && GameEconomy.instance.getPreffrenceValue (GameConstants.unlockTable1SteakPlates) == 0)
                {
                    // Activates the last child of the first child; upgradeClickedItem deactivates
                    // the same object.
                    transform.GetChild(0).GetChild(transform.GetChild(0).childCount - 1).gameObject.SetActive(true);

                    // The price follows the current coin total: with 320 coins it is 300, which
                    // gives 20 gems.
                    priceOfUpgrade          = GameEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME - 20 ;
                }
                else
                {
                    priceOfUpgrade          = 250 ;
                }

                requiredGems                = priceOfUpgrade / 15;

                quantityFrom                = 1 ;
                quantityTo                  = 2 ;

                changeStatusOfUpgradeItem(false) ;
            }
            else if(GameEconomy.instance.getPreffrenceValue (GameConstants.unlockTable1SteakPlates) == 1)
            {
                unlockedNumber                  = 2;

                priceOfUpgrade                  = 600 ;
                requiredGems                    = priceOfUpgrade / 15;

                quantityFrom                    = 2 ;
                quantityTo                      = 3 ;

                changeStatusOfUpgradeItem(false) ;
            }
            else if(GameEconomy.instance.getPreffrenceValue (GameConstants.unlockTable1SteakPlates) == 2)
            {
                unlockedNumber                  = 3;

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

        // Stores unlockedNumber, which is one above the stage just read, before the refresh reads
        // it back.
        GameEconomy.instance.setPreffrenceValue(GameConstants.unlockTable1SteakPlates, unlockedNumber) ;      

        updateStatusOfUpgrade() ;
    }

    public override void levelNumberForRecommendation()
    {
        // Both entries are 1000, overriding the 10 and 15 set in Table1_Upgrades.
        levelNumbersForUpgrade = new int[2] ;
        
        levelNumbersForUpgrade[0]   = 1000;
        levelNumbersForUpgrade[1]   = 1000;
    }
}
