/*
 * Handles taps on a table-1 cooking item in each of its states. A fresh tap clones the item onto a
 * stove through the item manager, a cooked item is moved to a plate, and a burnt one frees its
 * stove and is trashed. Every tap also plays the click animation.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class Table1_CookingItem : CookingItem
{
    [Header("Manager")]
    public Table1_ItemManager itemManager;
    public override void OnPointerClick(PointerEventData eventData)
    {
        if (isClickable && !isBurnt && !isCooked)
        {
            if (HastutorialRun == false)
            {
                HastutorialRun = true;
                Tutorial.instance.offTutorial();
            }
            transform.localScale = new Vector3(1, 1, 1);
            GetComponent<Animation>().Stop();
            // The clone is what goes to the stove. It starts unclickable with its tutorial flag
            // cleared, shows the first two transformation sprites at 0.7 scale, and has the fire
            // effect on both its image and its first child.
            itemClone = GameObject.Instantiate(this.gameObject, transform.position, Quaternion.identity);
            itemClone.GetComponent<CookingItem>().isClickable = false;
            itemClone.GetComponent<CookingItem>().HastutorialRun = false;
            itemClone.transform.SetParent(transform.parent);
            itemClone.transform.GetChild(0).GetComponent<Image>().sprite = imagesTransforamtion[1];
            itemClone.transform.GetChild(0).GetComponent<Image>().SetNativeSize();
            itemClone.GetComponent<Image>().sprite = imagesTransforamtion[0];
            itemClone.GetComponent<Image>().SetNativeSize();
            itemClone.transform.localScale = new Vector3(.70f, .70f, .70f);
            itemClone.GetComponent<_2dxFX_Fire>().enabled = true;
            itemClone.transform.GetChild(0).GetComponent<_2dxFX_Fire>().enabled = true;
            setPrice();
            itemManager.assignMeatToStove(itemClone);
        }
        else if (isCooked)
        {
            // Dismisses the tutorial only if this item did not already turn it off on its first
            // tap.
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
        GetComponent<Animation>().Play("Click Item");
    }
    public override void doFreeStove()
    {
        base.doFreeStove();
    }
}
