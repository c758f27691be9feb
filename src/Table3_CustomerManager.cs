/*
 * Adds nothing to CustomerManager; the empty subclass gives table three its own component type.
 */
using UnityEngine;

public class Table3_CustomerManager : CustomerManager
{
   
}
