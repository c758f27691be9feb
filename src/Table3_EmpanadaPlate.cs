/*
 * Handles one empanada plate on the third table. The plate is shown once the stored unlock count
 * reaches its threshold, and a click on a filled plate goes to the plate manager. Before the base
 * scaling runs, empanada children are moved to the end of the child list so they draw above the
 * other items.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Table3_EmpanadaPlate : Table3_Plate
{
    void Start()
    {
    }
    public override void OnPointerClick(PointerEventData eventData)
    {
        // A click only counts when the main item is on the plate and input is on; an empty plate
        // ignores it.
        if (isMainItemPlaced && isClickable)
        {
            if(PlayerPrefs.GetInt(GameConstants.table3EmpanadaPlateToturial) == 1)
            {
                Tutorial.instance.offTutorial();
            }
            plateManager.clickedOnPlate(gameObject);
           
        }
    }

    public override void upgradeItems()
    {
        // With a stored value of 2 and unlockedNumber 3, the plate stays locked and its parent is
        // not activated here. The name is set in either case.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable3EmpanadaPlates) >= unlockedNumber)
        {
            isLocked = false;
            transform.parent.gameObject.SetActive(true);
        }
        nameOfItem = GameConstants.table3EmpanadaPlate;
    }

    public override void scalePlate(GameObject item)
    {
        for (int i = 0; i < parentOfItems.transform.childCount; i++)
        {
            if (parentOfItems.transform.GetChild(i).GetComponent<Table3_Empanada>() != null)
            {
                parentOfItems.transform.GetChild(i).SetAsLastSibling();
            }
        }
        base.scalePlate(item);
    }

    IEnumerator serveAutoPowerUpWait()
    {
        yield return new WaitForSeconds(1);
        plateManager.clickedOnPlate(gameObject);
    }

}
