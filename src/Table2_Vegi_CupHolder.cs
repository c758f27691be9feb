using UnityEngine;

public class Table2_Vegi_CupHolder : Table2_ReadyToServeItemHolder
{
    /// <summary>
    /// The holder is set before the base placement and then the cup-click hint is sent each time a
    /// cup is placed.
    /// </summary>
    public override void placeItemOnPosition(GameObject item)
    {
        item.GetComponent<Table2_VegiCup>().readyToserveItemHolder = this;
        base.placeItemOnPosition(item);
        Tutorial.instance.sendIDForTutorial("T2_C1_Click");
    }

    public override void upgradeHolders()
    {
        // Below the unlock level the base upgrade is skipped.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2VegiCupMaker) >= unlockNumber)
        {
            base.upgradeHolders();
        }
    }
}
