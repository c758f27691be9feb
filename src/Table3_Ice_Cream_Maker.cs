/*
 * Ice-cream maker on the third table. A click while idle closes the door, lights the lamp, shows
 * the item inside and runs a fill timer for timeToMake seconds. When the timer ends, the door
 * opens and copiesToMake clones of the ready item are sent to the maker manager. upgradeItem picks
 * the body sprite, door sprites and copy count from the stored upgrade level and upgrades the
 * template item.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Table3_Ice_Cream_Maker : Maker
{
    public Sprite[] openDoorSprite, closeDoorSprite;
    /// <summary>
    /// Door sprites for the current level, chosen in upgradeItem. startMaker swaps between them, so
    /// upgradeItem must run before the first cycle.
    /// </summary>
    Sprite openDoor, closeDoor;
    public Image doorImage;
    public Image light;
	#region PUBLIC_FUNCTIONS

	public override void startMaker()
	{
		// Calls made while working are ignored, so a second tap cannot start an overlapping cycle.
		if(isWorking == false)
		{
            Tutorial.instance.offTutorial();
            setTime();
			SoundManager._instance.ovenDoorCloseSound(1f);
            doorImage.sprite = closeDoor;
            SoundManager._instance.ovenSound(1f);
            doorImage.SetNativeSize();
            light.gameObject.SetActive(true);
            readyToServeItem.gameObject.SetActive(true);
            isWorking = true;
            // The timer's first child is the fill image. It is reset to empty, then filled to 1
            // over timeToMake seconds.
            timer.transform.GetChild(0).GetComponent<Image>().fillAmount = 0;
            timer.SetActive(true);
            // The next tween sets the Z of 8 in this scale back to 0.7.
            timer.transform.DOScale(new Vector3(0.8f,0.8f,8f), 0.2f).OnComplete(() =>
            {
                timer.transform.DOScale(new Vector3(0.7f, 0.7f, 0.7f), 0.2f);
            });
            timer.transform.GetChild(0).GetComponent<Image>().DOFillAmount(1, timeToMake).OnComplete(() =>
            {
                timer.transform.DOScale(new Vector3(0.7f, 0.7f, 0.7f), 0.1f).OnComplete(() => { timer.SetActive(false); });
            });
            // Tweening the maker's own scale to one serves as a delay: its completion after
            // timeToMake seconds finishes the cycle.
            transform.DOScale(Vector3.one, timeToMake).OnComplete(() =>
            {
                isWorking = false;
                SoundManager._instance.ovenDoorOpenSound(1f);
                doorImage.sprite = openDoor;
                doorImage.SetNativeSize();
                light.gameObject.SetActive(false);
                // The template is hidden before cloning, so each clone starts inactive and needs
                // SetActive(true).
                readyToServeItem.gameObject.SetActive(false);
                SoundManager._instance.fryingCompleteSound(1f);
                for (int i = 0; i < copiesToMake; i++)
                {
                    GameObject obj = Instantiate(readyToServeItem.gameObject, readyToServeItem.transform.position, Quaternion.identity);
                    obj.transform.SetParent(transform);
                    obj.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                    obj.GetComponent<Image>().SetNativeSize();
                    obj.SetActive(true);
                    makerManager.sendReadyToServeItemOnPosition(obj);
                }
            });
        }
	}

	#endregion

	#region PRIVATE_FUNCTIONS
    void setTime()
    {
        if(instantMaking == true)
        {
            timeToMake = 0;
        }
        else
        {
            // instantMaking gives a zero duration, so the cycle finishes without waiting.
            timeToMake = GameEconomy.instance.TIMER_OF_TABLE_3_ICE_CREAM_MAKER;
        }
    }
	public override void upgradeItem()
	{
		DoActiveItems();
        unlockNumber = GameEconomy.instance.getPreffrenceValue (GameConstants.upgradeTable3IceCreamMaker);
        GetComponent<Image>().sprite = upgradeImage[unlockNumber];
        openDoor = openDoorSprite[unlockNumber];
        closeDoor = closeDoorSprite[unlockNumber];
        doorImage.sprite = openDoorSprite[unlockNumber];
        doorImage.SetNativeSize();
        // Level 0 makes one copy per cycle, and level 2 makes three.
        copiesToMake = unlockNumber + 1;
        readyToServeItem.upgradeItem();
    }
    public void serveCakeAuto()
    {
        // Spawns the same clones as a finished cycle, right away, with no timer, sound or door
        // change.
        for (int i = 0; i < copiesToMake; i++)
        {
            GameObject obj = Instantiate(readyToServeItem.gameObject, readyToServeItem.transform.position, Quaternion.identity);
            obj.transform.SetParent(transform);
            obj.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
            obj.GetComponent<Image>().SetNativeSize();
            obj.SetActive(true);
            makerManager.sendReadyToServeItemOnPosition(obj);
        }
    }

    public override void OnPointerClick(PointerEventData eventData)
    {
        if (isClickable && isWorking == false)
        {
            SoundManager._instance.itemTapSound (1);
            startMaker();
        }
    }

    public void enableTouch()
    {
        isClickable = true;
    }

    public void disableTouch()
    {
        isClickable = false;
    }

    #endregion
}
