/*
 * Brown-sauce add-on. upgradeItems activates the items, picks sprites by the stored upgrade level
 * and sets the price and the name; setPrice refreshes only the price.
 */
using UnityEngine.UI;
using PathologicalGames;
using DG.Tweening;
using GameAnalyticsSDK;
using UnityEngine;

public class Table1_Sauce_Brown : Table1_AdOns
{

    public override void upgradeItems()
    {
        DoActiveItems();
        upgradeNumber = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1SauceBrown);
        // Each sprite array needs an entry for every stored level, e.g. three for level 2.
        itemInPlateImage = itemUpgradeInPlate[upgradeNumber];
        GetComponent<Image>().sprite = itemUpgradeRaw[upgradeNumber];
        priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_1_SAUCE_BROWN;
        nameOfItem = GameConstants.table1BrownSauce;
    }

    /// <summary>
    /// Reloads the current price without touching the sprites or the name.
    /// </summary>
    public override void setPrice()
    {
        priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_1_SAUCE_BROWN;
    }
}
