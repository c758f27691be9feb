/*
 * A plate builds up an order. The main item and up to two add-ons are moved under parentOfItems,
 * and each placement adds the item's name to orderNames and its price to the serving price, plays
 * a squash-and-stretch tween and calls findId so an override can derive idOfProduct. Add-ons are
 * gated on isMainItemPlaced. Serving calls doFreePlates, which clears the order, destroys the
 * placed items and returns the plate to its start position. With auto serve on, serveAutoITem
 * restarts a half-second wait coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Plate : OrderServingScript
{
    [Header("Positions")]
    public Transform originalPosition;
    public Transform positionOfItems;
    public Transform parentOfItems;

    [Header("Other Variables")]
    public string nameOfItem;
    public bool isAdOn1Added;
    public bool isAdOn2Added;
    public bool isMainItemPlaced;
    public bool isLocked;
    public bool isUpgraded;

    public int unlockedNumber;

    public virtual void upgradeItems() { }

    public virtual void placeMainItemInPlate(GameObject item) { }

    public virtual void scalePlate(GameObject item)
    {
        SoundManager._instance.placePlateSound(1);
        orderNames.Add(item.GetComponent<TappingItems>().nameOfItem);
        // Chained scale tweens: squash to 1.3 by 0.8, settle, then smaller vertical stretches of
        // 1.2 and 1.1, each settling back to one; the steps last 0.1+0.1+0.05+0.05+0.02+0.02 =
        // 0.34 s in all.
        parentOfItems.DOScale(new Vector3(1.3f, .8f, 1f), .1f).OnComplete(() =>
        {
            parentOfItems.DOScale(new Vector3(1f, 1f, 1f), .1f).OnComplete(() =>
            {
                parentOfItems.DOScale(new Vector3(1f, 1.2f, 1f), .05f).OnComplete(() =>
                {
                    parentOfItems.DOScale(new Vector3(1f, 1f, 1f), .05f).OnComplete(() =>
                    {
                        parentOfItems.DOScale(new Vector3(1f, 1.1f, 1f), .02f).OnComplete(() =>
                        { parentOfItems.DOScale(Vector3.one, .02f); });
                    });
                });
            });
        });
        // The price is summed per placed item and only zeroed in doFreePlates. findId runs last,
        // so it sees both the updated name list and the updated price.
        PRICE_OF_SERVING_ITEM += item.GetComponent<TappingItems>().priceOfItem;
        findId();
    }

    /// <summary>
    /// Each add-on slot takes one item and opens only once the main item is placed; adAdOn1 and
    /// adAdOn2 set the flags that close the slots again.
    /// </summary>
    public virtual bool canAdOn1Added()
    {
        return isMainItemPlaced && !isAdOn1Added;
    }

    public virtual bool canAdOn2Added()
    {
        return isMainItemPlaced && !isAdOn2Added;
    }

    public virtual void adAdOn1(GameObject item)
    {
        isAdOn1Added = true;
        commonThings(item);
    }

    public virtual void adAdOn2(GameObject item)
    {
        isAdOn2Added = true;
        commonThings(item);
    }

    public virtual void commonThings(GameObject item)
    {
        SoundManager._instance.itemTapSound(1);
        // The item is moved onto the plate's anchor before reparenting and its scale is reset to
        // one, so it keeps that world position under parentOfItems.
        item.transform.position = positionOfItems.position;
        item.transform.SetParent(parentOfItems);
        item.transform.localScale = Vector3.one;
        scalePlate(item);
    }

    public override void OnPointerClick(PointerEventData eventData)
    {
    }

    public virtual void doFreePlates()
    {
        idOfProduct = string.Empty;
        orderNames.Clear();
        isMainItemPlaced = false;
        isAdOn1Added = false;
        if (doubleTapCorouitne != null)
        {
            stopDoubleTapCoroutine();
        }
        doubleTap = 0;
        PRICE_OF_SERVING_ITEM = 0;
        // The plate is hidden and moved back before the tween below, which acts as a 0.3 s
        // interval while it stays hidden.
        transform.gameObject.SetActive(false);
        transform.position = originalPosition.position;
        isAdOn2Added = false;
        isSentToCustomer = false;
        // Destroy takes effect at the end of the frame, so childCount stays fixed while the loop
        // runs and each placed child is removed.
        for (int i = 0; i < parentOfItems.transform.childCount; i++)
        {
            Destroy(parentOfItems.transform.GetChild(i).gameObject);
        }

        transform.DOScale(Vector3.one, .3f).OnComplete(() =>
        {
            transform.gameObject.SetActive(true);
            // On completion the plate is shown again and raycastTarget is set true, so it receives
            // clicks again.
            transform.GetComponent<Image>().raycastTarget = true;
        });
    }

    public override void autoServePowerUpisActive()
    {
        base.autoServePowerUpisActive();
    }

    public void serveReadyItems()
    {
        serveAutoITem();
    }

    public virtual void serveAutoITem()
    {
        // Starts only when auto serve is on, the plate is active and a main item is placed. Any
        // running wait is stopped first, so at most one is pending per plate.
        if (isAutoServeOn && gameObject.activeSelf && isMainItemPlaced)
        {
            if (autoServeCoroutine != null)
            {
                StopCoroutine(autoServeCoroutine);
            }
            autoServeCoroutine = StartCoroutine(servePlateAuto());
        }
    }

    public virtual IEnumerator servePlateAuto()
    {
        yield return new WaitForSeconds(0.5F);
    }

    /// <summary>
    /// Serving a plate clears it for the next order.
    /// </summary>
    public override void onServingAction()
    {
        doFreePlates();
    }
}
