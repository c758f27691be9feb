/*
 * Extends ItemManager with ice cream and pie placements, each forwarded unchanged to the inherited
 * table reference.
 */
using UnityEngine;

public class Table3_ItemManager : ItemManager {

    public void placeItemInIceCream(GameObject item)
    {
        table.placeItemInIceCream(item);
    }

    public void placeItemInPie(GameObject item)
    {
        table.placeItemInPie(item);
    }
}
