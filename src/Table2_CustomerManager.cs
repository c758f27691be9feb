/*
 * Adds nothing to CustomerManager; the empty subclass gives table two its own component type.
 */
using UnityEngine;

public class Table2_CustomerManager : CustomerManager
{

}
