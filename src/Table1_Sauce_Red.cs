/*
 * Red-sauce add-on. upgradeItems activates the items, picks the plate and raw sprites by the
 * stored upgrade level, then sets the price and the name.
 */
using UnityEngine.UI;
using PathologicalGames;
using DG.Tweening;
using GameAnalyticsSDK;
using UnityEngine;

public class Table1_Sauce_Red : Table1_AdOns
{
    public override void upgradeItems()
    {
        DoActiveItems();
        upgradeNumber = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1SauceRed);
        // Indexing by the stored level means level 2 needs three entries in each array.
        itemInPlateImage = itemUpgradeInPlate[upgradeNumber];
        GetComponent<Image>().sprite = itemUpgradeRaw[upgradeNumber];
        priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_1_SAUCE_RED;
        nameOfItem = GameConstants.table1RedSauce;
    }
}
