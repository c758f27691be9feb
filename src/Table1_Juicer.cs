/*
 * Runs the table-1 juicer. Each start plays a two-frame pouring loop and, over timeToMake seconds,
 * fills both a radial timer and the template juice's fill layer. It then spawns copiesToMake
 * juices and passes each to the maker manager. The juicer starts itself once in Start, and a
 * served Table1_Juice restarts its maker, so pours follow one another. isWorking and isLocked gate
 * each start, and upgradeItem sets the copy count and the pouring frames from the saved level.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class Table1_Juicer : Maker
{
    [Header("Ui Stuff")]
    public Image poringImages;
    public Sprite[] spriteOfPouring;
    public Sprite[] spriteOf0Pouring;
    public Sprite[] spriteOf1Pouring;
    public Sprite[] spriteOf2Pouring;
    public Coroutine fillCoutine;
    void Start()
    {
        startMaker();
    }
    void setTime()
    {
        if (instantMaking)
        {
            // Instant mode uses zero seconds, so the fill tweens finish at once.
            timeToMake = 0;
        }
        else
        {
            timeToMake = GameEconomy.instance.TIMER_OF_TABLE_1_JUICER_MACHINE;
        }
    }
    public override void startMaker()
    {
        if (!isWorking && !isLocked)
        {
            setTime();
            SoundManager._instance.pouringSound(1);
            isWorking = true;
            fillCoutine = StartCoroutine(startPouring());
            timer.transform.GetChild(0).GetComponent<Image>().fillAmount = 0f;
            timer.SetActive(true);
            timer.transform.DOScale(new Vector3(0.8f, 0.8f, 0.8f), 0.2f).OnComplete(() => { timer.transform.DOScale(new Vector3(0.7f, 0.7f, 0.7f), 0.2f); });
            timer.transform.GetChild(0).GetComponent<Image>().DOFillAmount(1, timeToMake).OnComplete(() => { timer.transform.DOScale(new Vector3(0.7f, 0.7f, 0.7f), 0.1f).OnComplete(() => { timer.SetActive(false); }); });
            // The template's fill tween doubles as the run timer: its completion stops the pour
            // loop and spawns the batch.
            readyToServeItem.transform.GetChild(0).GetComponent<Image>().DOFillAmount(1, timeToMake).OnComplete(() =>
            {
                if (fillCoutine != null)
                {
                    StopCoroutine(fillCoutine);
                }
                poringImages.gameObject.SetActive(false);
                SoundManager._instance.fryingCompleteSound(1);
                for (int i = 0; i < copiesToMake; i++)
                {
                    GameObject newItem = GameObject.Instantiate(readyToServeItem.gameObject, readyToServeItem.transform.position, Quaternion.identity);
                    // Each copy switches to its serving sprite, hides its fill child and is made
                    // tappable.
                    newItem.GetComponent<Image>().sprite = newItem.GetComponent<Table1_Juice>().servingImage;
                    newItem.transform.GetChild(0).gameObject.SetActive(false);
                    newItem.SetActive(true);
                    newItem.transform.SetParent(transform);
                    newItem.transform.localScale = new Vector3(.50f, .50f, .50f);
                    newItem.GetComponent<Image>().SetNativeSize();
                    newItem.GetComponent<Image>().raycastTarget = true;
                    makerManager.sendReadyToServeItemOnPosition(newItem);
                }
                // Clearing isWorking and emptying the template's fill leave the juicer ready for
                // the next start.
                isWorking = false;
                readyToServeItem.transform.GetChild(0).GetComponent<Image>().fillAmount = 0;
            });
        }
    }
    public override void upgradeItem()
    {
        unlockNumber = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1JuicerMachine);
        GetComponent<Image>().sprite = upgradeImage[unlockNumber];
        copiesToMake = unlockNumber + 1;
        readyToServeItem.upgradeItem();
        // Copies the level's frames into spriteOfPouring in place, so that array must be at least
        // as long as the chosen source. The pour loop only reads entries 0 and 1.
        if (unlockNumber == 2)
        {
            for (int i = 0; i < spriteOf2Pouring.Length; i++)
            {
                spriteOfPouring[i] = spriteOf2Pouring[i];
            }
        }
        else if (unlockNumber == 1)
        {
            for (int i = 0; i < spriteOf1Pouring.Length; i++)
            {
                spriteOfPouring[i] = spriteOf1Pouring[i];
            }
        }
        else
        {
            for (int i = 0; i < spriteOf0Pouring.Length; i++)
            {
                spriteOfPouring[i] = spriteOf0Pouring[i];
            }
        }
    }
    IEnumerator startPouring()
    {
        poringImages.gameObject.SetActive(true);
        while (true)
        {
            // Alternates two frames every 0.1 s until the fill completes and stops this loop.
            poringImages.sprite = spriteOfPouring[0];
            yield return new WaitForSeconds(0.1f);
            poringImages.sprite = spriteOfPouring[1];
            yield return new WaitForSeconds(0.1f);
        }
    }
}
