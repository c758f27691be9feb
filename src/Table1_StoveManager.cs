/*
 * Adds nothing to StoveManager; the empty subclass gives table one its own component type.
 */
using UnityEngine;

public class Table1_StoveManager : StoveManager {
    
}
