/*
 * Ice-cream topping button. Its plate sprite follows the ice-cream maker's upgrade level. Each
 * click spawns a copy that cannot be clicked, showing that sprite, and the item manager places it
 * on the ice cream.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Table3_IceCreamAdon : Table3_AdOns
{
    public Sprite[] upgrade1Images;
    public Sprite[] upgrade2Images;

    #region PRIVATE_FUNCTIONS

    public override void upgradeItems()
    {
        int upgradeLevel = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3IceCreamMaker);
        // Levels 2 and 1 each pick from their own sprite array, and any other level falls back to
        // the base array. Every array is indexed by upgradeNumber, so each one needs an entry at
        // that index.
        if (upgradeLevel == 2)
        {
            itemInPlateImage = upgrade2Images[upgradeNumber];
        }
        else if (upgradeLevel == 1)
        {
            itemInPlateImage = upgrade1Images[upgradeNumber];
        }
        else
        {
            itemInPlateImage = itemUpgradeInPlate[upgradeNumber];

        }
    }

    /// <summary>
    /// Called by Unity UI when the player performs a click (which may be a touch, click-and-drag, etc.)
    /// </summary>
    /// <param name="eventData">Details about the user’s click</param>
    public override void OnPointerClick(PointerEventData eventData)
    {

        if (isClickable)
        {
            Tutorial.instance.offTutorial();
            SoundManager._instance.itemTapSound(1f);
            GetComponent<Animation>().Play("Click Item");
            // The copy gets its unlock particles and raycast target turned off so it cannot catch
            // later clicks. The price is set before the copy is handed to the item manager.
            GameObject obj = Instantiate(transform.gameObject, transform.position, Quaternion.identity);
            obj.GetComponent<Table3_IceCreamAdon>().unlockParticles.SetActive(false);
            obj.GetComponent<Image>().sprite = itemInPlateImage;
            obj.GetComponent<Image>().SetNativeSize();
            obj.GetComponent<Image>().raycastTarget = false;
            setPrice();
            itemManager.placeItemInIceCream(obj);
        }
    }

    #endregion
}
