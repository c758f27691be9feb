/*
 * A table-1 plate. Tapping it once its main item is on sends it to the plate manager, and once
 * doubleTap reaches two the plate is trashed. placeMainItemInPlate takes a cooked item off its
 * stove, records its name in orderNames, and restyles and reparents it onto the plate. findId then
 * looks up the product id from the collected names.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class Table1_Plate : Plate
{
    [Header("Managers")]
    public Table1_PlateManager plateManager;
    public override void OnPointerClick(PointerEventData eventData)
    {
        if (isClickable && isMainItemPlaced)
        {
            plateManager.clickedOnPlate(gameObject);
        }
        else
        {
            GetComponent<Animation>().Play("Click Item");
        }
    }
    public override void findId()
    {
        idOfProduct = ProductsGame.instance.findIdsOfTable1(orderNames);
    }
    public override void placeMainItemInPlate(GameObject item)
    {
        SoundManager._instance.itemTapSound(1);
        item.GetComponent<CookingItem>().doFreeStove();
        orderNames.Add(nameOfItem);
        isMainItemPlaced = true;
        item.transform.position = positionOfItems.position;
        item.transform.GetChild(0).position = positionOfItems.position;
        item.GetComponent<Image>().raycastTarget = false;
        item.transform.GetChild(0).GetComponent<Image>().sprite = item.GetComponent<CookingItem>().itemInPlateImage;
        item.transform.SetParent(parentOfItems);
        // Sibling index 1 puts the item second under parentOfItems, so it draws after the first
        // child and before any later ones.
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
        if (doubleTap >= 2)
        {
            SoundManager._instance.trashSound(1);
            transform.GetComponent<Image>().raycastTarget = false;
            plateManager.trashItem(gameObject);
            plateManager.itemIsInBin(GameEconomy.instance.binStatusNumber);
        }
        // The previous count-down coroutine is stopped. A new one starts only while the plate is
        // active, because Unity cannot start a coroutine on an inactive object.
        stopDoubleTapCoroutine();
        if (transform.gameObject.activeSelf)
        {
            doubleTapCorouitne = StartCoroutine(startDoubleTapCoroutine());
        }
    }
}
