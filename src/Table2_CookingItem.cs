/*
 * Handles taps on table-two meats across three states. A raw tap clones the item with raw and
 * cooking-layer sprites, fire effects and 0.7 scale, makes the clone unclickable and sends it to
 * itemManager.assignMeatToStove, leaving the original as the source. A cooked item goes itself to
 * placeMeatInPlate. A burnt item frees its stove, reports the bin status and is trashed.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Table2_CookingItem : CookingItem
{
    [Header("Manager")] public Table2_ItemManager itemManager;

    public override void OnPointerClick(PointerEventData eventData)
    {
        if (isClickable && !isBurnt && !isCooked)
        {
            // HastutorialRun limits the tutorial shutdown to this item's first raw tap.
            if (HastutorialRun == false)
            {
                HastutorialRun = true;
                Tutorial.instance.offTutorial();
            }


            // Restores the source item to scale 1 and stops its animation before it is copied.
            transform.localScale = new Vector3(1, 1, 1);
            GetComponent<Animation>().Stop();
            itemClone = Instantiate(gameObject, transform.position, Quaternion.identity);
            // The clone starts unclickable and with HastutorialRun cleared.
            itemClone.GetComponent<CookingItem>().isClickable = false;
            itemClone.GetComponent<CookingItem>().HastutorialRun = false;
            itemClone.transform.SetParent(transform.parent);
            // Layer indexes: imagesTransforamtion[0] is the base image and [1] the child layer.
            // Table1_Stove uses [2] as the burnt layer.
            itemClone.transform.GetChild(0).GetComponent<Image>().sprite = imagesTransforamtion[1];
            itemClone.transform.GetChild(0).GetComponent<Image>().SetNativeSize();
            itemClone.GetComponent<Image>().sprite = imagesTransforamtion[0];
            itemClone.GetComponent<Image>().SetNativeSize();
            itemClone.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
            itemClone.GetComponent<_2dxFX_Fire>().enabled = true;
            itemClone.transform.GetChild(0).GetComponent<_2dxFX_Fire>().enabled = true;
            setPrice();
            itemManager.assignMeatToStove(itemClone);
        }
        else if (isCooked)
        {
            // The tutorial is turned off only if this item never ran its first-tap shutdown.
            if (HastutorialRun == false)
            {
                Tutorial.instance.offTutorial();
            }

            itemManager.placeMeatInPlate(transform.gameObject);
        }
        else if (isBurnt)
        {
            SoundManager._instance.trashSound(1);
            doFreeStove();
            itemManager.itemIsInBin(GameEconomy.instance.binStatusNumber);
            itemManager.trashItem(gameObject);
        }

        // The click animation plays in every case, including when no branch above ran.
        GetComponent<Animation>().Play("Click Item");
    }

    public override void doFreeStove()
    {
        base.doFreeStove();
    }
}
