/*
 * Tikka plate for table one. It unlocks once the saved unlock count reaches its unlockedNumber,
 * and it forwards taps to plateManager once its main item is placed. Before the base scaling runs,
 * it moves tomato salad children to the back of the plate.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Table1_TikkaPlate : Table1_Plate
{
    private void Start()
    {
    }

    public override void OnPointerClick(PointerEventData eventData)
    {
        if (isMainItemPlaced && isClickable)
        {
            // When the steak-plate tutorial preference equals 1, the tutorial overlay is switched
            // off before the plate is handed to the manager.
            if (PlayerPrefs.GetInt(GameConstants.table1SteakPlateToturial, 0) == 1)
            {
                Tutorial.instance.offTutorial();
            }

            plateManager.clickedOnPlate(gameObject);
        }
    }

    public override void upgradeItems()
    {
        // A plate unlocks when the stored tikka-plate count is at least its unlockedNumber. For
        // example, a count of 2 unlocks plates numbered 1 and 2 but not 3. The parent is activated
        // because the plate is shown through it.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable1TikkaPlates) >=
            unlockedNumber)
        {
            isLocked = false;
            transform.parent.gameObject.SetActive(true);
        }

        nameOfItem = GameConstants.table1TikkaPlate;
    }

    public override void scalePlate(GameObject item)
    {
        // In Unity UI earlier siblings draw first, so each tomato child moved to the front of the
        // list ends up drawn behind the other items.
        for (int a = 0; a < parentOfItems.transform.childCount; a++)
        {
            if (parentOfItems.transform.GetChild(a).GetComponent<Table1_Salad_Tomato>() != null)
            {
                parentOfItems.transform.GetChild(a).SetAsFirstSibling();
            }
        }


        base.scalePlate(item);
    }

    /// <summary>
    /// Waits one second, then hands the plate to plateManager exactly as a tap would.
    /// </summary>
    private IEnumerator serveAutoPowerUpWait()
    {
        yield return new WaitForSeconds(1);
        plateManager.clickedOnPlate(gameObject);
    }
}
