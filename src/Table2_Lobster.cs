/*
 * The table-two lobster. Its upgrade reads the stored level and sets the raw sprite and in-plate
 * sprite. It copies that level's stage sprites into imagesTransforamtion and sets the price and
 * name. Taps are handled by Table2_CookingItem.
 */
using UnityEngine;
using UnityEngine.UI;

public class Table2_Lobster : Table2_CookingItem
{
    public override void upgradeItems()
    {
        // upgradeNumber indexes itemUpgradeRaw and itemUpgradeInPlate directly, so both arrays
        // need an entry for every level.
        upgradeNumber = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2Lobster);
        transform.GetComponent<Image>().sprite = itemUpgradeRaw[upgradeNumber];
        itemInPlateImage = itemUpgradeInPlate[upgradeNumber];
        // Levels 2 and 1 pick their own sets, and any other value uses Upgraded0mages. The copy
        // runs over imagesTransforamtion's length, so each source set must be at least that long.
        if (upgradeNumber == 2)
        {
            for (int a = 0; a < imagesTransforamtion.Length; a++)
            {
                imagesTransforamtion[a] = upgraded2Images[a];
            }
        }
        else if (upgradeNumber == 1)
        {
            for (int a = 0; a < imagesTransforamtion.Length; a++)
            {
                imagesTransforamtion[a] = Upgraded1Images[a];
            }
        }
        else
        {
            for (int a = 0; a < imagesTransforamtion.Length; a++)
            {
                imagesTransforamtion[a] = Upgraded0mages[a];
            }
        }

        priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_2_LOBSTER;
        nameOfItem = GameConstants.table2Lobster;
    }

    public override void setPrice()
    {
        // Called before each clone is handed to the manager, so the price stays current.
        priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_2_LOBSTER;
    }
}
