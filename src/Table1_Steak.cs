/*
 * Steak cooking item. upgradeItems reads the stored steak upgrade level, uses it to pick the raw
 * and plate sprites and to fill imagesTransforamtion from one of three per-level image sets, then
 * sets the price and the name. setPrice refreshes only the price.
 */
using UnityEngine.UI;
using PathologicalGames;
using DG.Tweening;
using GameAnalyticsSDK;
using UnityEngine;

public class Table1_Steak : Table1_CookingItem
{

    public override void upgradeItems()
    {
        upgradeNumber = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1Steak);
        GetComponent<Image>().sprite = itemUpgradeRaw[upgradeNumber];
        itemInPlateImage = itemUpgradeInPlate[upgradeNumber];

        // Level 2 and level 1 have their own image sets; any other value that passed the indexing
        // above, 0 included, uses the level-0 set.
        if (upgradeNumber == 2)
        {
            // Copies element by element into the existing array, so the chosen set must be at
            // least as long as imagesTransforamtion.
            for (int i = 0; i < imagesTransforamtion.Length; i++)
            {
                imagesTransforamtion[i] = upgraded2Images[i];
            }
        }
        else if (upgradeNumber == 1)
        {
            for (int i = 0; i < imagesTransforamtion.Length; i++)
            {
                imagesTransforamtion[i] = Upgraded1Images[i];
            }
        }
        else
        {
            for (int i = 0; i < imagesTransforamtion.Length; i++)
            {
                imagesTransforamtion[i] = Upgraded0mages[i];
            }
        }

        priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_1_STEAK;
        nameOfItem = GameConstants.table1Steak;
    }

    /// <summary>
    /// Reloads the current steak price without touching the sprites or the image sets.
    /// </summary>
    public override void setPrice()
    {
        priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_1_STEAK;
    }
}
