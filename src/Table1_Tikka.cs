/*
 * Tikka cooking item. upgradeItems reads the stored tikka upgrade level, picks the raw and plate
 * sprites by it and copies the matching per-level image set into imagesTransforamtion, then sets
 * the price and the name. setPrice refreshes only the price.
 */
using UnityEngine.UI;
using PathologicalGames;
using DG.Tweening;
using GameAnalyticsSDK;
using UnityEngine;

public class Table1_Tikka : Table1_CookingItem
{

    public override void upgradeItems()
    {

        upgradeNumber = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1Tikka);
        GetComponent<Image>().sprite = itemUpgradeRaw[upgradeNumber];
        itemInPlateImage = itemUpgradeInPlate[upgradeNumber];

        // Example: a stored level of 1 selects Upgraded1Images; values other than 1 or 2 fall back
        // to the level-0 set.
        if (upgradeNumber == 2)
        {
            // Each element is overwritten in place; the source set must have at least as many
            // entries as imagesTransforamtion.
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
        priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_1_TIKKA;
        nameOfItem = GameConstants.table1Tikka;
    }



    /// <summary>
    /// Updates only the price, leaving the sprites and the image sets as they were.
    /// </summary>
    public override void setPrice()
    {
        priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_1_TIKKA;
    }
}
