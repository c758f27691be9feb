/*
 * The pasta add-on. DoActiveItems decides visibility, the pasta's own upgrade level picks its raw
 * sprite, and the lobster's upgrade level chooses which in-plate sprite array applies.
 */
using UnityEngine;
using UnityEngine.UI;

public class Table2_Pasta : Table2_AdOns
{
    public override void upgradeItems()
    {
        DoActiveItems();
        var table2LobsterUpgrade = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2Lobster);
        upgradeNumber = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2Pata);
        GetComponent<Image>().sprite = itemUpgradeRaw[upgradeNumber];


        priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_2_PASTA;
        nameOfItem = GameConstants.table2Pasta;

        // The lobster level picks the array and the pasta level indexes into it. For example,
        // lobster 1 and pasta 2 give upgrade1InPlateSprites[2].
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

    public override void setPrice()
    {
        priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_2_PASTA;
    }
}
