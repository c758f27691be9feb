/*
 * Lettuce add-on. upgradeItems activates the items, reads the stored upgrade level, uses it to
 * pick the plate and raw sprites, then sets the price and the item name.
 */
using UnityEngine.UI;
using PathologicalGames;
using DG.Tweening;
using GameAnalyticsSDK;
using UnityEngine;

public class Table1_Salad_Lettuce : Table1_AdOns
{

    public override void upgradeItems()
    {
        DoActiveItems();
        upgradeNumber = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1SaladLettuce);
        // The stored level indexes both sprite arrays directly, so each needs at least level+1
        // entries; level 2 needs three.
        itemInPlateImage = itemUpgradeInPlate[upgradeNumber];
        GetComponent<Image>().sprite = itemUpgradeRaw[upgradeNumber];
        priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_1_SALAD_LETTUCE;
        nameOfItem = GameConstants.table1Cucumber;
    }
}
