using UnityEngine;

/// <summary>
/// Go-between for a table's raw items: taps on them go to the table, and the table's upgrades and
/// instant-cook boost go to every item.
/// </summary>
public class ItemManager : MonoBehaviour
{
    [Header("Managers")]
    public Table table;

    [Header("Scripts")]
    public Item[] items;

    public void assignMeatToStove(GameObject item)
    {
        table.assignMeatToStove(item);
    }

    public void placeMeatInPlate(GameObject item)
    {
        table.placeMeatInPLate(item);
    }

    public void placeItemInPlate(GameObject item)
    {
        table.placeItemsInPlate(item);
    }

    public void trashItem(GameObject item)
    {
        table.trashItem(item);
    }

    /// <summary>
    /// Throwing an item away breaks the side target of that number.
    /// </summary>
    public void itemIsInBin(int number)
    {
        table.setSideTargetStatus(number);
    }

    /// <summary>
    /// Each item takes its upgraded look and price.
    /// </summary>
    public void upgradeItems()
    {
        for (int i = 0; i < items.Length; i++)
        {
            items[i].upgradeItems();
        }
    }

    /// <summary>
    /// The stoves do the instant cooking (StoveManager.activeInstantCooking); the items have
    /// nothing more to switch here.
    /// </summary>
    public void instantCookPowerUp()
    {
    }

    public void activeInstantCooking()
    {
        for (int i = 0; i < items.Length; i++)
        {
            items[i].activeInstantCooking();
        }
    }
}
