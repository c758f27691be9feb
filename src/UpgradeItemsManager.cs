/*
 * Answers upgrade-screen questions over upgradeItems for the table picked by
 * GameEconomy.instance.gpNumber. It reports whether that table's upgrades are all done, whether
 * the upgrade button or a recommendation should show, and which price sprite each item gets. Most
 * checks call updateStatusOfUpgrade on the items first so their flags are current.
 */
using UnityEngine;

public class UpgradeItemsManager : MonoBehaviour
{
    [Header("Scripts")]
    public LevelAndUpgradeManager levelAndUpgradeManager;
    public UpgradeItems[] upgradeItems;

    [Header("Other Variables")]
    public int totalCoins;

    void Start()
    {

    }

    /// <summary>
    /// Returns false at the first incomplete item of the current table; items of other tables never
    /// block, and an empty array gives true. Items after the returning one are not refreshed.
    /// </summary>
    public bool checkIsAllItemsUpgraded()
    {
        for (int i = 0; i < upgradeItems.Length; i++)
        {
            upgradeItems[i].updateStatusOfUpgrade();
            if (upgradeItems[i].isUpgradedComplete == false && upgradeItems[i].tableNumber == GameEconomy.instance.gpNumber)
            {
                Debug.Log("Availables");
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Refreshes every item first, then gives the opposite of checkIsAllItemsUpgraded's answer for
    /// the current table.
    /// </summary>
    public bool shouldUpgradeButtonShow()
    {
        for (int i = 0; i < upgradeItems.Length; i++)
        {
            upgradeItems[i].updateStatusOfUpgrade();
        }
        for (int i = 0; i < upgradeItems.Length; i++)
        {
            if (upgradeItems[i].isUpgradedComplete == false && GameEconomy.instance.gpNumber == upgradeItems[i].tableNumber)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Refreshes every item, then reloads the current table's visuals through ProductsGame.
    /// </summary>
    public void upgradeAllITemStatus()
    {
        for (int i = 0; i < upgradeItems.Length; i++)
        {
            upgradeItems[i].updateStatusOfUpgrade();
        }
        loadSprites();
    }


    public void loadSprites()
    {
        ProductsGame.instance.loadTableStuff(GameEconomy.instance.gpNumber);
        
    }
    /// <summary>
    /// Sets each unlocked item's price sprite. Index 2 is used when the item belongs to the current
    /// table, is incomplete and is affordable; other unlocked items get index 1, and locked items
    /// keep theirs. Example: with 500 coins, a current-table item priced 400 gets sprite 2, and one
    /// priced 600 gets sprite 1.
    /// </summary>
    public void recommendOption(UpgradeItems upgradeItem)
    {
        for (int i = 0; i < upgradeItems.Length; i++)
        {
            totalCoins = GameEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME;
            if (totalCoins >= upgradeItems[i].priceOfUpgrade && upgradeItems[i].isUpgradedComplete == false && upgradeItems[i].isUnlocked == true && GameEconomy.instance.gpNumber == upgradeItems[i].tableNumber)
            {
                upgradeItems[i].priceInfo.GetComponent<UnityEngine.UI.Image>().sprite = upgradeItems[i].differentButtons[2];
            }
            else if (upgradeItems[i].isUnlocked == true)
            {
                upgradeItems[i].priceInfo.GetComponent<UnityEngine.UI.Image>().sprite = upgradeItems[i].differentButtons[1];
            }
        }
    }

    /// <summary>
    /// True when some current-table item is affordable, unlocked and incomplete, or when any item
    /// of any table has isRecommendationAvailable set.
    /// </summary>
    public bool isAnyRecomendationAvailabe()
    {
        for (int i = 0; i < upgradeItems.Length; i++)
        {
            upgradeItems[i].updateStatusOfUpgrade();
        }
        for (int i = 0; i < upgradeItems.Length; i++)
        {
            totalCoins = GameEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME;
            if ((totalCoins >= upgradeItems[i].priceOfUpgrade && upgradeItems[i].isUpgradedComplete == false && upgradeItems[i].isUnlocked == true && upgradeItems[i].tableNumber == GameEconomy.instance.gpNumber) || upgradeItems[i].isRecommendationAvailable == true)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Fraction of Table1_Upgrades items marked complete; 3 of 4 gives 0.75. With none present it
    /// is 0, which avoids dividing by zero.
    /// </summary>
    void updateStatusOfUpgrades()
    {
        int counter = 0;
        int total = 0;
        float percentComplete;
        for (int i = 0; i < upgradeItems.Length; i++)
        {
            if (upgradeItems[i].GetComponent<Table1_Upgrades>() != null)
            {
                if (upgradeItems[i].GetComponent<Table1_Upgrades>().isUpgradedComplete == true)
                {
                    counter++;
                }
                total++;
            }
        }
        percentComplete = total > 0 ? (float)counter / total : 0f;
    }

    public void clickOnItemForUpgrade(GameObject upgradedItem)
    {
        levelAndUpgradeManager.clickOnItemForUpgrade(upgradedItem);
    }

    /// <summary>
    /// Refreshes each item's upgrade flags without reloading sprites.
    /// </summary>
    public void updateAllUpgrades()
    {
        for (int i = 0; i < upgradeItems.Length; i++)
        {
            upgradeItems[i].updateStatusOfUpgrade();
        }
    }
}
