/*
 * The onion add-on. On upgrade it sets visibility, the raw sprite from its own level, the price
 * and the name, and picks the in-plate sprite using the octopus upgrade level. Taps are handled by
 * Table2_AdOns.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Table2_Salad_Onion : Table2_AdOns
{
    public override void upgradeItems()
    {
        DoActiveItems();
        var table2OctopusUpgrade = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2Octopus);
        upgradeNumber = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2SaladOnion);
        transform.GetComponent<Image>().sprite = itemUpgradeRaw[upgradeNumber];
        priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_2_SALAD_ONION;
        nameOfItem = GameConstants.table2Onion;

        // The octopus level selects the array and the onion level indexes it. For example, octopus
        // 2 and onion 1 give upgrade2InPateSprites[1].
        if (table2OctopusUpgrade == 2)
        {
            itemInPlateImage = upgrade2InPateSprites[upgradeNumber];
        }
        else if (table2OctopusUpgrade == 1)
        {
            itemInPlateImage = upgrade1InPlateSprites[upgradeNumber];
        }
        else
        {
            itemInPlateImage = itemUpgradeInPlate[upgradeNumber];
        }
    }
}
