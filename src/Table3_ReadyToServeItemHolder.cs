/*
 * Table-3 ready-to-serve holder that only adds a link to its manager.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Table3_ReadyToServeItemHolder : ReadyToServeItemHolder
{
    [Header("Managers")]
    public Table3_ReadyToServeItemHolderManager readyToServeItemHolderManager;
}
