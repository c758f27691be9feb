/*
 * Gives table two's serving holders a Table2 reference and a routine that fills empty juice
 * glasses one at a time before the jug is put back.
 */
using UnityEngine;

public class Table2_ReadyToServeItemHolderManager : ReadyToServeItemHolderManager
{

    [Header("Manager")]
    public Table2 table;

    public void fillGlass(GameObject glass)
    {
        table.fillGlass(glass);
    }


    /// <summary>
    /// Picks the first holder in array order that has an unlocked Table2_JuiceHolder whose glass is
    /// still empty and asks the table to fill it; when no such glass remains, the jug goes back to
    /// its place.
    /// </summary>
    public override void glassFilled()
    {
        for (int i = 0; i < readyToServeHolder.Length; i++)
        {
            if (readyToServeHolder[i].GetComponent<Table2_JuiceHolder>() != null && readyToServeHolder[i].GetComponent<Table2_JuiceHolder>().isLocked == false && readyToServeHolder[i].GetComponent<Table2_JuiceHolder>().glass.isFilled == false)
            {
                table.fillGlass(readyToServeHolder[i].GetComponent<Table2_JuiceHolder>().glass.gameObject);
                return;
            }
        }
        table.placeJugOnOrignalPlace();
    }

   

}
