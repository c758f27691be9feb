/*
 * Soup variant of the table-3 plate. It unlocks only from level 42 and takes a soup from
 * Table3_SoupStove. It adds the soup's and its children's names and prices to the order, plays a
 * short squash-and-stretch, then recomputes the product id. Unlike Table3_Plate, a click on an
 * empty or unclickable soup plate does nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

public class Table3_SoupPlate : Table3_Plate
{
    public override void OnPointerClick(PointerEventData eventData)
    {
        if (isMainItemPlaced && isClickable)
        {
            // When the cooked-soup click tutorial flag is 1, the tutorial is closed before the
            // plate goes to the manager.
            if (PlayerPrefs.GetInt(GameConstants.table3CookedSoopClickToturial, 0) == 1)
            {
                Tutorial.instance.offTutorial();
            }
            plateManager.clickedOnPlate(this.gameObject);
        }
    }

    public override void upgradeItems()
    {
        // Example: with unlockTable3SoupPlates at 2, plates with unlockedNumber 1 and 2 unlock at
        // level 42 or later; nameOfItem is set even on locked plates.
        if(GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable3SoupPlates) >= unlockedNumber && GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) >= 42)
        {
            isLocked = false;
            transform.parent.gameObject.SetActive(true);
        }
        nameOfItem = GameConstants.table3SoupPlate;
    }

    public override void scalePlate(GameObject item)
    {
        SoundManager._instance.placePlateSound(1f);
        PRICE_OF_SERVING_ITEM += item.GetComponent<TappingItems>().priceOfItem;

        // Only direct children are scanned, and each one with TappingItems adds its name and
        // price. An item worth 10 with one such child worth 5 raises PRICE_OF_SERVING_ITEM by 15.
        for (int i = 0; i < item.transform.childCount; i++)
        {
            if (item.transform.GetChild(i).GetComponent<TappingItems>() != null)
            {
                orderNames.Add(item.transform.GetChild(i).GetComponent<TappingItems>().nameOfItem);
                PRICE_OF_SERVING_ITEM += item.transform.GetChild(i).GetComponent<TappingItems>().priceOfItem;
            }
        }

        // Each step starts in the previous step's OnComplete, so the squash-stretch runs in order
        // over 0.34 seconds in total.
        parentOfItems.DOScale(new Vector3(1.3f, 0.8f, 1), 0.1f).OnComplete(() =>
        {

            parentOfItems.DOScale(new Vector3(1f, 1f, 1), 0.1f).OnComplete(() =>
            {
                parentOfItems.DOScale(new Vector3(1f, 1.2f, 1), 0.05f).OnComplete(() =>
                {
                    parentOfItems.DOScale(new Vector3(1f, 1f, 1), 0.05f).OnComplete(() =>
                    {
                        parentOfItems.DOScale(new Vector3(1f, 1.1f, 1), 0.02f).OnComplete(()=>
                        {
                            parentOfItems.DOScale(Vector3.one, 0.02f);
                        });
                    });
                });
            });
        });
        // findId runs after every name has been added, so idOfProduct reflects the whole order.
        findId();
    }

    IEnumerator serveAutoPowerUpWait()
    {
        yield return new WaitForSeconds(1f);
        plateManager.clickedOnPlate(this.gameObject);
    }

    public override void placeMainItemInPlate(GameObject item)
    {
        SoundManager._instance.itemTapSound(1f);
        item.GetComponent<CookingItem>().doFreeStove();
        orderNames.Add(nameOfItem);
        isMainItemPlaced = true;
        item.transform.position = positionOfItems.position;
        item.transform.GetChild(0).position = positionOfItems.position;
        item.GetComponent<Image>().raycastTarget = false;
        item.transform.GetChild(0).GetComponent<Image>().sprite = item.GetComponent<CookingItem>().itemInPlateImage;
        item.transform.SetParent(parentOfItems);
        item.transform.SetSiblingIndex(1);
        item.transform.localScale = Vector3.one;
        item.transform.GetChild(0).GetComponent<Image>().SetNativeSize();
        // Turns off the liquid effect that Table3_SoupStove.getItem switched on, instead of the
        // fire effect that Table3_Plate disables.
        item.GetComponent<_2dxFX_Liquid>().enabled = false;
        item.transform.GetChild(0).GetComponent<_2dxFX_Liquid>().enabled = false;
        scalePlate(item);
    }
}
