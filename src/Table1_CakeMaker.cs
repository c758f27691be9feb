/*
 * Drives the table-1 cake maker. A tap starts a timed run that loops cutting-animation frames and
 * fills a radial timer. When the run ends, it spawns copiesToMake cake items and passes each to
 * the maker manager. The run lasts one second in instant mode and otherwise uses the economy's
 * cake-maker timer. upgradeItem must run before a run so the frame list, frame count and copy
 * count match the saved level, and isWorking blocks a second start until the current run finishes.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class Table1_CakeMaker : Maker
{
    /// <summary>
    /// Handle of the running frame loop, kept so that a restart or the end of a run can stop it.
    /// </summary>
    public Coroutine cuttingCoroutine;
    [Header("Other Variables")]
    public int counterOfCake;
    public int limmitOfCutting;
    public Sprite fullCake;
    public Sprite[] cakeCuttingAnimation;
    public Sprite[] cake1CuttAnimation;
    public Sprite[] cake2CuttAnimation;
    public Sprite[] cake3CuttAnimation;

    public override void startMaker()
    {
        if (!isWorking)
        {
            Tutorial.instance.offTutorial();
            setTime();
            SoundManager._instance.itemTapSound(1);
            isWorking = true;
            timer.transform.GetChild(0).GetComponent<Image>().fillAmount = 0f;
            timer.SetActive(true);
            // Any leftover loop is stopped first so that two frame loops never run at once.
            if(cuttingCoroutine != null)
            {
                StopCoroutine(cuttingCoroutine);
            }
            cuttingCoroutine = StartCoroutine(cakeCuttAnimation());
            timer.transform.DOScale(new Vector3(0.7f, 0.7f, 0.7f), 0.2f).OnComplete(() => { timer.transform.DOScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f); });
            timer.transform.GetChild(0).GetComponent<Image>().DOFillAmount(1, timeToMake).OnComplete(() => { timer.transform.DOScale(new Vector3(0.7f, 0.7f, 0.7f), 0.1f).OnComplete(() => { timer.SetActive(false); }); });
            // Scaling to Vector3.one acts as the run timer: the tween completes timeToMake seconds
            // later, and its completion ends the run.
            transform.DOScale(Vector3.one, timeToMake).OnComplete(() =>
            {
                isWorking = false;
                if(cuttingCoroutine != null)
                {
                    StopCoroutine(cuttingCoroutine);
                }
                SoundManager._instance.fryingCompleteSound(1);
                // copiesToMake is unlockNumber + 1, so upgrade level 0 spawns one item and level 2
                // spawns three.
                for (int i = 0; i < copiesToMake; i++)
                {
                    GameObject newItem = GameObject.Instantiate(readyToServeItem.gameObject, readyToServeItem.transform.position, Quaternion.identity);
                    newItem.transform.SetParent(transform);
                    newItem.transform.localScale = new Vector3(.50f, .50f, .50f);
                    newItem.GetComponent<Image>().SetNativeSize();
                    newItem.SetActive(true);
                    makerManager.sendReadyToServeItemOnPosition(newItem);
                }
            });
        }
    }
    void setTime()
    {
        if (instantMaking)
        {
            timeToMake = 1;
        }
        else
        {
            timeToMake = GameEconomy.instance.TIMER_OF_TABLE_1_CAKE_MAKER;
        }
    }
    IEnumerator cakeCuttAnimation()
    {
        // Spreads one pass of the frames over the run; for example, a 9-second run with
        // limmitOfCutting 3 shows each frame for 3 seconds.
        float timeToWait = (float)timeToMake / limmitOfCutting;
        while (true)
        {
            // The counter wraps to zero after the level's limmitOfCutting frames, so frames loop
            // until the coroutine is stopped.
            if (counterOfCake == limmitOfCutting)
            {
                counterOfCake = 0;
            }

            GetComponent<Image>().sprite = cakeCuttingAnimation[counterOfCake];
            counterOfCake++;
            yield return new WaitForSeconds(timeToWait);
        }

    }
    public override void upgradeItem()
    {
        // The working array is sized to cake3CuttAnimation. The loop only reads its first
        // limmitOfCutting entries, for example the first 3 at level 0.
        cakeCuttingAnimation = new Sprite[cake3CuttAnimation.Length];
        unlockNumber = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1CakeMaker);
        fullCake = upgradeImage[unlockNumber];
        transform.GetComponent<Image>().sprite = upgradeImage[unlockNumber];
        copiesToMake = unlockNumber + 1;
        readyToServeItem.upgradeItem();
        if (unlockNumber == 2)
        {
            limmitOfCutting = 9;
            for (int i = 0; i < cake3CuttAnimation.Length; i++)
            {
                cakeCuttingAnimation[i] = cake3CuttAnimation[i];
            }
        }
        else if (unlockNumber == 1)
        {
            for (int i = 0; i < cake2CuttAnimation.Length; i++)
            {
                cakeCuttingAnimation[i] = cake2CuttAnimation[i];
            }
            limmitOfCutting = 6;
        }
        else
        {
            for (int i = 0; i < cake1CuttAnimation.Length; i++)
            {
                cakeCuttingAnimation[i] = cake1CuttAnimation[i];
            }
            limmitOfCutting = 3;
        }
    }
    /// <summary>
    /// Spawns one batch of copiesToMake items at once, the same way a finished run does, but
    /// without the timer or the animation.
    /// </summary>
    public void serveCakeAuto()
    {
        for (int i = 0; i < copiesToMake; i++)
        {
            GameObject newItem = GameObject.Instantiate(readyToServeItem.gameObject, readyToServeItem.transform.position, Quaternion.identity);
            newItem.transform.SetParent(transform);
            newItem.transform.localScale = new Vector3(.50f, .50f, .50f);
            newItem.GetComponent<Image>().SetNativeSize();
            newItem.SetActive(true);
            makerManager.sendReadyToServeItemOnPosition(newItem);
        }
    }
    public override void OnPointerClick(PointerEventData eventData)
    {
        if (isClickable && !isWorking)
        {
            SoundManager._instance.itemTapSound(1);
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
}
