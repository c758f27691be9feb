/*
 * Adds nothing to PlateManager; the empty subclass gives table one its own component type.
 */
using UnityEngine;

public class Table1_PlateManager : PlateManager {
}
