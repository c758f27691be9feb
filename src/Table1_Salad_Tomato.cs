/*
 * Tomato add-on. upgradeItems activates the items, reads the stored tomato upgrade level to pick
 * the plate and raw sprites, then sets the price and the name.
 */
using UnityEngine.UI;
using PathologicalGames;
using DG.Tweening;
using GameAnalyticsSDK;
using UnityEngine;

public class Table1_Salad_Tomato : Table1_AdOns
{
    public override void upgradeItems()
    {
        DoActiveItems();
        upgradeNumber = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1SaladTomato);
        // The level is used directly as an index, so level 1 needs two entries in each sprite
        // array.
        itemInPlateImage = itemUpgradeInPlate[upgradeNumber];
        GetComponent<Image>().sprite = itemUpgradeRaw[upgradeNumber];
        priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_1_SALAD_TOMATO;
        nameOfItem = GameConstants.table1Tomato;
    }
}
