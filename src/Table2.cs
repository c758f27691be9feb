/*
 * Table two adds a jug to the base table. It upgrades the jug before the base items, routes
 * glass-fill and jug-return requests to the jug, and forwards glass-filled notices to
 * readyToServeItemHolderManager.
 */
using UnityEngine;

public class Table2 : Table
{
    public Table2_Jug tableJug;

    public override void UpgradeAllItems()
    {
        // The jug is upgraded first, then the base table upgrades its own items.
        tableJug.upgradeItem();
        base.UpgradeAllItems();
    }

    public void fillGlass(GameObject glass)
    {
        tableJug.jugFillGlass(glass);
    }

    public override void glassFilled()
    {
        readyToServeItemHolderManager.glassFilled();
    }

    public void placeJugOnOrignalPlace()
    {
        tableJug.placeJugOnOriginalPlace();
    }
}
