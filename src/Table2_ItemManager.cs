/*
 * Extends ItemManager with two cucumber placements, each passed unchanged to the inherited table
 * reference.
 */
using UnityEngine;

public class Table2_ItemManager : ItemManager
{

    public void placeCucumberInCucumberPlate(GameObject cloneObject)
    {
        table.placeCucumberInCucumberPlate(cloneObject);
    }

    public void placeCucumberInPlate(GameObject cloneObject)
    {
        table.placeCucumberInPlate(cloneObject);
    }
}
