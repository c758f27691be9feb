using UnityEngine;

public class Table2_ReadyToServeItemHolder : ReadyToServeItemHolder
{
    [Header("Managers")]
    public Table2_ReadyToServeItemHolderManager readyToServeItemHolderManager;

    /// <summary>
    /// Hands the refill on to the shared holder manager.
    /// </summary>
    public void fillGlass(GameObject glass)
    {
        readyToServeItemHolderManager.fillGlass(glass);
    }
}
