/*
 * Handles taps on a table-1 add-on. When it is clickable, the tapped object is cloned in place,
 * switched to its in-plate sprite and passed to the item manager to be put on a plate.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class Table1_AdOns : AdOns
{
    [Header("Manager")]
    public Table1_ItemManager itemManager;
    public override void OnPointerClick(PointerEventData eventData)
    {
        if (isClickable)
        {
            Tutorial.instance.offTutorial();
            GetComponent<Animation>().Play("Click Item");
            GameObject clonedItem = GameObject.Instantiate(gameObject, transform.position, Quaternion.identity);
            clonedItem.GetComponent<AdOns>().unlockParticles.SetActive(false);
            clonedItem.GetComponent<Image>().sprite = itemInPlateImage;
            clonedItem.GetComponent<Image>().SetNativeSize();
            // The clone ignores taps, so only the original in the tray can be tapped again.
            clonedItem.GetComponent<Image>().raycastTarget = false;
            setPrice();
            itemManager.placeItemInPlate(clonedItem);
        }

    }
}
