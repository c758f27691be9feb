using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Table2_OctopusPlate : Table2_Plate
{
    void Start()
    {

    }

    /// <summary>
    /// Only a plate holding its main item can be served; other taps do nothing and play no
    /// animation.
    /// </summary>
    public override void OnPointerClick(PointerEventData eventData)
    {
        if (isMainItemPlaced && isClickable)
        {
            if (PlayerPrefs.GetInt(GameConstants.table2OctopusPlateToturial, 0) == 1)
            {
                Tutorial.instance.offTutorial();
            }
            plateManager.clickedOnPlate(gameObject);
        }
    }

    public override void upgradeItems()
    {
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable2OctopusPlates) >= unlockedNumber)
        {
            isLocked = false;
            transform.parent.gameObject.SetActive(true);
        }
        nameOfItem = GameConstants.table2OcopusPlate;
    }
    /// <summary>
    /// Cucumber salad items are moved to the front of the sibling list, so they draw beneath the
    /// others.
    /// </summary>
    public override void scalePlate(GameObject item)
    {
        for (int a = 0; a < parentOfItems.transform.childCount; a++)
        {
            if (parentOfItems.transform.GetChild(a).GetComponent<Table2_Salad_Cucumber>() != null)
            {
                parentOfItems.transform.GetChild(a).SetAsFirstSibling();
            }

        }
        base.scalePlate(item);
    }
    IEnumerator serveAutoPowerUpWait()
    {
        yield return new WaitForSeconds(1f);
        plateManager.clickedOnPlate(gameObject);
    }

    /// <summary>
    /// The salad stops taking raycasts so taps reach the plate, and it shows its in-plate sprite
    /// before the base adds it.
    /// </summary>
    public override void adAdOn1(GameObject item)
    {
        item.GetComponent<Image>().raycastTarget = false;
        item.GetComponent<Image>().sprite = item.GetComponent<Table2_Salad_Cucumber>().itemInPlateImage;
        item.GetComponent<Image>().SetNativeSize();
        base.adAdOn1(item);
    }
}
