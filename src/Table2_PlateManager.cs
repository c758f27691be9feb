/*
 * Adds nothing to PlateManager; the empty subclass gives table two its own component type.
 */
using UnityEngine;

public class Table2_PlateManager : PlateManager
{
}
