/*
 * A Table subclass with no members of its own; everything comes from Table.
 */
using UnityEngine.UI;
using PathologicalGames;
using DG.Tweening;
using GameAnalyticsSDK;
using UnityEngine;

public class Table1 : Table
{
    
}
