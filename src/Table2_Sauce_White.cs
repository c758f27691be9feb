/*
 * The white sauce add-on. Its upgrade sets visibility, raw sprite, price and name from its own
 * level, and picks the in-plate sprite through the lobster upgrade level. Tapping behaves as in
 * Table2_AdOns.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Table2_Sauce_White : Table2_AdOns
{
    public override void upgradeItems()
    {
        DoActiveItems();
        var table2LobsterUpgrade = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2Lobster);
        upgradeNumber = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2SauceWhite);
        GetComponent<Image>().sprite = itemUpgradeRaw[upgradeNumber];

        priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_2_SAUCE_WHITE;
        nameOfItem = GameConstants.table2SauceWhite;

        // The lobster level chooses the array and the sauce level indexes it. For example, lobster
        // 0 and sauce 2 give itemUpgradeInPlate[2].
        if (table2LobsterUpgrade == 2)
        {
            itemInPlateImage = upgrade2InPateSprites[upgradeNumber];
        }
        else if (table2LobsterUpgrade == 1)
        {
            itemInPlateImage = upgrade1InPlateSprites[upgradeNumber];
        }
        else
        {
            itemInPlateImage = itemUpgradeInPlate[upgradeNumber];
        }
    }
}
