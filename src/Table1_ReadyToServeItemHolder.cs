/*
 * Table-1 holder that links a Table1 table and its holder manager.
 */
using UnityEngine;
public class Table1_ReadyToServeItemHolder : ReadyToServeItemHolder
{
    [Header("Manager")]
    public Table1 table;
    [Header("Managers")]
    public Table1_ReadyToServeItemHolderManager readyToServeItemHolderManager;
}
