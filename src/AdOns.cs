/*
 * Subclass of Item that adds nothing, so it behaves exactly like Item.
 */
using UnityEngine;

public class AdOns : Item
{
    

}
