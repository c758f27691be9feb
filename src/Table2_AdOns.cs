/*
 * Handles taps on table-two add-ons. A tap spawns a copy of the add-on with its in-plate sprite
 * and hands the copy to itemManager.placeItemInPlate.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Table2_AdOns : AdOns
{
    [Header("Manager")] public Table2_ItemManager itemManager;

    public Sprite[] upgrade1InPlateSprites;
    public Sprite[] upgrade2InPateSprites;

    public override void OnPointerClick(PointerEventData eventData)
    {
        if (isClickable == true)
        {
            Tutorial.instance.offTutorial();
            if (isClickable)
            {
                GetComponent<Animation>().Play("Click Item");

                // The copy is made at this object's position. It then gets its unlock particles
                // turned off, the in-plate sprite at native size, and raycasts disabled so the
                // copy itself cannot receive taps.
                var item = Instantiate(gameObject, transform.position, Quaternion.identity);
                item.GetComponent<AdOns>().unlockParticles.SetActive(false);
                item.GetComponent<Image>().sprite = itemInPlateImage;
                item.GetComponent<Image>().SetNativeSize();
                item.GetComponent<Image>().raycastTarget = false;

                // The price is refreshed just before the manager takes the item.
                setPrice();
                itemManager.placeItemInPlate(item);
            }
        }
    }
}
