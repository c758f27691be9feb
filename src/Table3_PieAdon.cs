using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Pie topping; a click places a clone that takes no clicks on the pie.
/// </summary>
public class Table3_PieAdon : Table3_AdOns
{
    #region PRIVATE_FUNCTIONS

    /// <summary>
    /// Called by Unity UI when the player performs a click (which may be a touch, click-and-drag, etc.)
    /// </summary>
    /// <param name="eventData">Details about the user’s click</param>
    public override void OnPointerClick(PointerEventData eventData)
    {

        if (isClickable)
        {
            Tutorial.instance.offTutorial();
            GetComponent<Animation>().Play("Click Item");
            SoundManager._instance.itemTapSound(1f);
            // The clone is the visual placed on the pie, while the original stays as the tappable
            // source.
            GameObject obj = Instantiate(transform.gameObject, transform.position, Quaternion.identity);
            obj.GetComponent<Table3_PieAdon>().unlockParticles.SetActive(false);
            obj.GetComponent<Image>().sprite = itemInPlateImage;
            obj.GetComponent<Image>().SetNativeSize();
            obj.GetComponent<Image>().raycastTarget = false;
            setPrice();
            itemManager.placeItemInPie(obj);
        }
    }
    #endregion
}
