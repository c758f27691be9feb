/*
 * Adds a Table3 reference under the Manager header and nothing else.
 */
using UnityEngine;

public class Table3_ReadyToServeItemHolderManager : ReadyToServeItemHolderManager {

    [Header("Manager")]
    public Table3 table;

}
