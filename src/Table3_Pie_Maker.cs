/*
 * Pie maker on the third table. A click while idle shows smoke, hides the template pie and runs a
 * timer for timeToMake seconds. At the end the smoke stops, the template shows again, and
 * copiesToMake clones are sent to the maker manager, each with the serving sprite, particles off
 * and raycasting on. The copy count comes from the stored upgrade level.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Table3_Pie_Maker : Maker
{
    public GameObject smoke;
    #region PUBLIC_FUNCTIONS

    public override void startMaker()
    {
        if (isWorking == false)
        {
           
            Tutorial.instance.offTutorial();
            setTime();
            smoke.SetActive(true);
            // The template pie is hidden while baking and shown again before cloning, so clones
            // start active.
            readyToServeItem.gameObject.SetActive(false);
            SoundManager._instance.ovenSound(1f);
			isWorking = true;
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
			// The tween of the maker's own scale to one is used only as a timeToMake-second delay;
			// its completion ends the cycle.
			transform.DOScale(Vector3.one, timeToMake).OnComplete(() =>
			{
				isWorking = false;
				SoundManager._instance.fryingCompleteSound(1f);
                smoke.SetActive(false);
                readyToServeItem.gameObject.SetActive(true);
                for (int i = 0; i < copiesToMake; i++)
				{
					GameObject obj = Instantiate(readyToServeItem.gameObject, readyToServeItem.transform.position, Quaternion.identity);
                    obj.transform.SetParent(transform);
                    obj.transform.localScale = new Vector3(0.5f,0.5f,0.5f);
                    // Each clone swaps to its serving sprite, stays tappable and has its unlock
                    // particles turned off.
                    obj.GetComponent<Image>().sprite = obj.GetComponent<ReadyToServeItems>().servingImage;
                    obj.GetComponent<Image>().SetNativeSize();
                    obj.GetComponent<Image>().raycastTarget = true;
					obj.GetComponent<Table3_Pie>().unlockParticles.SetActive(false);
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
        if (instantMaking == true)
        {
            timeToMake = 0;
        }
        else
        {
            // instantMaking gives a zero duration, so the timer and delay tweens finish without
            // waiting.
            timeToMake = GameEconomy.instance.TIMER_OF_TABLE_3_PIE_MAKER;
        }
    }
    public override void upgradeItem()
    {
        DoActiveItems();
        unlockNumber = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3PieMaker);
        // Level 0 gives one pie per cycle and level 3 gives four. The maker's own sprite is not
        // changed here.
        copiesToMake = unlockNumber + 1;
        readyToServeItem.upgradeItem();
    }

    public void serveCakeAuto()
    {
        // Sends a round of clones at once, without timer, smoke or sound. Unlike a finished cycle,
        // the clones keep the template's current sprite.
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
            SoundManager._instance.itemTapSound(1f);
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
