/*
 * Holds an ingredient's name as a string set on the component.
 */
using UnityEngine;

public class IngridientName : MonoBehaviour {
    public string ingridientName;	
}
