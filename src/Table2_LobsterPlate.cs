using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

public class Table2_LobsterPlate : Table2_Plate
{
    public override void OnPointerClick(PointerEventData eventData)
    {

        if (isMainItemPlaced && isClickable)
        {
            if (PlayerPrefs.GetInt(GameConstants.table2LobsterPlateToturial, 0) == 1)
            {
                Tutorial.instance.offTutorial();
            }
            plateManager.clickedOnPlate(gameObject);
        }
    }

    public override void upgradeItems()
    {
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable2LobsterPlates) >= unlockedNumber)
        {
            isLocked = false;
            transform.parent.gameObject.SetActive(true);
        }
        nameOfItem = GameConstants.table2LobsterPlate;
    }
    /// <summary>
    /// Moves any pasta children to the front of the sibling list, so they draw under the other
    /// items, before the base scales the plate.
    /// </summary>
    public override void scalePlate(GameObject item)
    {
        for (int a = 0; a < parentOfItems.transform.childCount; a++)
        {
            if (parentOfItems.transform.GetChild(a).GetComponent<Table2_Pasta>() != null)
            {
                parentOfItems.transform.GetChild(a).SetAsFirstSibling();
            }

        }
        base.scalePlate(item);
    }
    /// <summary>
    /// Waits one second, then serves the plate as if it had been tapped.
    /// </summary>
    IEnumerator serveAutoPowerUpWait()
    {
        yield return new WaitForSeconds(1f);
        plateManager.clickedOnPlate(gameObject);
    }
}
