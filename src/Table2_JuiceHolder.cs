using UnityEngine;

public class Table2_JuiceHolder : Table2_ReadyToServeItemHolder
{
    public Table2_Juice glass;

    /// <summary>
    /// The jug must know its holder before the base placement, since serving and refilling go
    /// through that reference.
    /// </summary>
    public override void placeItemOnPosition(GameObject item)
    {
        item.GetComponent<Table2_Juice>().readyToserveItemHolder = this;
        base.placeItemOnPosition(item);
    }

    public override void upgradeHolders()
    {
        // A holder appears only once the saved jug level reaches this holder's unlockNumber; below
        // it the holder keeps its current state.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2Jug) >= unlockNumber)
        {
            gameObject.SetActive(true);
            glass.upgradeItem();
            base.upgradeHolders();
        }
    }
}
