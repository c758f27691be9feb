using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// A plate is serviceable only after its main item is placed; orderNames gathers the items used to
/// look up the product id.
/// </summary>
public class Table2_Plate : Plate
{
    [Header("Managers")]
    public Table2_PlateManager plateManager;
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
        idOfProduct = ProductsGame.instance.findIdsOfTable2(orderNames);
    }

    /// <summary>
    /// Frees the stove first so it can take new food while this item moves onto the plate.
    /// </summary>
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
        // Sibling index 1 places the item just above the plate's first child.
        item.transform.SetSiblingIndex(1);
        item.transform.localScale = new Vector3(1, 1, 1);
        item.transform.GetChild(0).GetComponent<Image>().SetNativeSize();
        // The fire effect is switched off on both the root and the child, since each carries its
        // own copy.
        item.GetComponent<_2dxFX_Fire>().enabled = false;
        item.transform.GetChild(0).GetComponent<_2dxFX_Fire>().enabled = false;
        scalePlate(item);
    }

    public override void autoServePowerUpisActive()
    {

    }
    /// <summary>
    /// Two taps within the coroutine window throw the plate away; the coroutine restarts only while
    /// the object is active.
    /// </summary>
    public override void increaseDoubleTapCounter()
    {
        doubleTap++;
        if (doubleTap >= 2)
        {
            SoundManager._instance.trashSound(1f);
            // Raycasts are turned off before trashing so more taps cannot trash the plate twice.
            transform.GetComponent<Image>().raycastTarget = false;
            plateManager.trashItem(gameObject);
            plateManager.itemIsInBin(GameEconomy.instance.binStatusNumber);
        }
        stopDoubleTapCoroutine();
        if (transform.gameObject.activeSelf)
        {
            doubleTapCorouitne = StartCoroutine(startDoubleTapCoroutine());
        }
    }
}
