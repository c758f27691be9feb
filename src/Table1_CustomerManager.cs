/*
 * Adds nothing to CustomerManager; the empty subclass gives table one its own component type.
 */
using UnityEngine;

public class Table1_CustomerManager : CustomerManager
{

   
}
