/*
 * Table3 is a Table subclass that adds no members of its own.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Table3 : Table {
}
