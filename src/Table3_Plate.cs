/*
 * Handles a table-3 plate. A click either hands the plate to its Table3_PlateManager or plays a
 * feedback animation. A cooked item is moved from its stove onto the plate. A second tap counted
 * in doubleTap throws the contents away. placeMainItemInPlate adds the plate's own name to
 * orderNames and marks the plate filled before scalePlate runs, and findId turns the collected
 * names into idOfProduct.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Table3_Plate : Plate
{
    [Header("Managers")]
    public Table3_PlateManager plateManager;

    public override void OnPointerClick(PointerEventData eventData)
    {
        if (isClickable && isMainItemPlaced)
        {
            plateManager.clickedOnPlate(this.gameObject);
        }
        else
        {
            this.GetComponent<Animation>().Play("Click Item");
        }
    }

    public override void findId()
    {
        idOfProduct = ProductsGame.instance.findIdsOfTable3(orderNames);
    }

    public override void placeMainItemInPlate(GameObject item)
    {
        SoundManager._instance.itemTapSound(1f);
        item.GetComponent<CookingItem>().doFreeStove();
        orderNames.Add(nameOfItem);
        isMainItemPlaced = true;
        // The world position is set before SetParent, which keeps world position by default, so
        // the item stays on positionOfItems after reparenting.
        item.transform.position = positionOfItems.position;
        item.transform.GetChild(0).position = positionOfItems.position;
        item.GetComponent<Image>().raycastTarget = false;
        item.transform.GetChild(0).GetComponent<Image>().sprite = item.GetComponent<CookingItem>().itemInPlateImage;
        item.transform.SetParent(parentOfItems);
        item.transform.SetSiblingIndex(1);
        item.transform.localScale = Vector3.one;
        item.transform.GetChild(0).GetComponent<Image>().SetNativeSize();
        item.GetComponent<_2dxFX_Fire>().enabled = false;
        item.transform.GetChild(0).GetComponent<_2dxFX_Fire>().enabled = false;
        scalePlate(item);
    }

    public override void autoServePowerUpisActive()
    {
        
    }

    public override void increaseDoubleTapCounter()
    {
        doubleTap++;
        // On the second counted tap the plate is trashed; raycasts are turned off first so the
        // plate stops receiving taps.
        if (doubleTap >= 2)
        {
			SoundManager._instance.trashSound (1f);
            transform.GetComponent<Image>().raycastTarget = false;
            plateManager.trashItem(this.gameObject);
            plateManager.itemIsInBin(GameEconomy.instance.binStatusNumber);
        }
        stopDoubleTapCoroutine();
        // The tap-window coroutine is restarted only while the object is active, because Unity
        // cannot start a coroutine on an inactive GameObject.
        if (transform.gameObject.activeSelf) doubleTapCorouitne = StartCoroutine(startDoubleTapCoroutine());
    }
}
