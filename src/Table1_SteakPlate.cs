/*
 * A steak plate for table 1. It shows itself once the saved count of unlocked plates reaches its
 * unlockedNumber. Taps are sent to the plate manager once a main item is on the plate, and lettuce
 * is moved to the bottom before the base scaling.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class Table1_SteakPlate : Table1_Plate
{
    void Start()
    {
    }
    /// <summary>
    /// Unlike the base plate, a tap that does not qualify plays no click animation.
    /// </summary>
    public override void OnPointerClick(PointerEventData eventData)
    {
        if (isMainItemPlaced && isClickable)
        {
            if (PlayerPrefs.GetInt(GameConstants.table1SteakPlateToturial, 0) == 1)
            {
                Tutorial.instance.offTutorial();
            }
            plateManager.clickedOnPlate(gameObject);
        }
    }
    public override void upgradeItems()
    {
        // For example, with 2 plates unlocked, plates numbered 1 and 2 unlock and a plate numbered
        // 3 stays locked.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable1SteakPlates) >= unlockedNumber)
        {
            isLocked = false;
            transform.parent.gameObject.SetActive(true);
        }
        nameOfItem = GameConstants.table1SteakPlate;
    }
    IEnumerator serveAutoPowerUpWait()
    {
        yield return new WaitForSeconds(1);
        plateManager.clickedOnPlate(gameObject);
    }
    public override void scalePlate(GameObject item)
    {
        for(int i = 0;i<parentOfItems.transform.childCount;i++)
        {
            if(parentOfItems.transform.GetChild(i).GetComponent<Table1_Salad_Lettuce>() != null)
            {
                parentOfItems.transform.GetChild(i).SetAsFirstSibling();
            }
        }
        base.scalePlate(item);
    }
}
