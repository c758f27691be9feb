using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Table2_Vegi_CupMaker : Maker
{
    public Sprite[] upgradeBaseSprite;

    public Sprite[] pressHandleSprite;
    public Sprite[] pressHandle1Sprite;
    public Sprite[] pressHandle2Sprite;
    public Sprite[] pressHandle3Sprite;
    public Image handlePress;
    public Image topImage;
    public Image baseImage;
    public Animation vegiAnimation;
    Coroutine shakingCoroutine;
    Coroutine shakingSound;

    /// <summary>
    /// Repeated calls while working are ignored, so one batch runs at a time.
    /// </summary>
    public override void startMaker()
    {
        if (!isWorking)
        {
            Tutorial.instance.offTutorial();
            setTime();

            // Any earlier handle or shaking coroutine is stopped, so only one writes the handle
            // sprite.
            if (shakingCoroutine != null)
            {
                StopCoroutine(shakingCoroutine);
            }
            shakingCoroutine = StartCoroutine(pressButton());
            SoundManager._instance.machinePressSound(1f);
            isWorking = true;
            timer.transform.GetChild(0).GetComponent<Image>().fillAmount = 0;
            timer.SetActive(true);
            timer.transform.DOScale(new Vector3(0.8f, 0.8f, 0.8f), 0.2f).OnComplete(() =>
            {
                timer.transform.DOScale(new Vector3(0.7f, 0.7f, 0.7f), 0.2f);
            });
            timer.transform.GetChild(0).GetComponent<Image>().DOFillAmount(1, timeToMake).OnComplete(() =>
            {
                timer.transform.DOScale(new Vector3(0.7f, 0.7f, 0.7f), 0.1f).OnComplete(() =>
                {
                    timer.SetActive(false);
                });
            });

            // Scaling to Vector3.one is used as a timer of length timeToMake; if the scale is
            // already one it only causes a delay.
            transform.DOScale(Vector3.one, timeToMake).OnComplete(() => {
                isWorking = false;
                SoundManager._instance.machinePressSound(1f);

                if (shakingCoroutine != null)
                {
                    StopCoroutine(shakingCoroutine);
                }
                if (shakingCoroutine != null)
                {
                    StopCoroutine(shakingCoroutine);
                }
                shakingCoroutine = StartCoroutine(unPressButton());
                SoundManager._instance.fryingCompleteSound(1f);

                // copiesToMake is the upgrade level + 1, e.g. level 2 gives 3 cups per press.
                for (int a = 0; a < copiesToMake; a++)
                {
                    GameObject readyToServeItems = GameObject.Instantiate(readyToServeItem.gameObject, readyToServeItem.transform.position, Quaternion.identity);
                    readyToServeItems.transform.SetParent(transform);
                    readyToServeItems.transform.localScale = new Vector3(.5f, .5f, .5f);
                    readyToServeItems.GetComponent<Image>().SetNativeSize();
                    readyToServeItems.SetActive(true);
                    makerManager.sendReadyToServeItemOnPosition(readyToServeItems);
                }
            });
        }
    }
    /// <summary>
    /// Steps the handle back from the last frame to the first, every 0.2s.
    /// </summary>
    IEnumerator unPressButton()
    {
        vegiAnimation.Stop();
        int counter = pressHandleSprite.Length - 1;
        while (true)
        {
            if (counter > -1)
            {
                handlePress.sprite = pressHandleSprite[counter];
            }
            else
            {
                break;
            }
            yield return new WaitForSeconds(0.2f);
            counter--;
        }
    }

    IEnumerator playShakingSound()
    {
        while (true)
        {
            SoundManager._instance.saladMixSound(0.8f);
            yield return new WaitForSeconds(0.3f);
        }
    }

    /// <summary>
    /// Plays the press frames forward, then starts the looping shaking sound and vegetable
    /// animation.
    /// </summary>
    IEnumerator pressButton()
    {
        int counter = 0;
        while (true)
        {
            if (counter < pressHandleSprite.Length)
            {
                handlePress.sprite = pressHandleSprite[counter];
            }
            else
            {
                break;
            }
            yield return new WaitForSeconds(0.2f);
            counter++;
        }

        // This coroutine runs as shakingCoroutine, so this call stops that handle, and the handle
        // then points to the sound loop.
        if (shakingCoroutine != null)
        {
            StopCoroutine(shakingCoroutine);
        }
        shakingCoroutine = StartCoroutine(playShakingSound());
        vegiAnimation.Play();
    }

    void setTime()
    {
        if (instantMaking)
        {
            // Instant making still takes one second rather than zero.
            timeToMake = 1;
        }
        else
        {
            timeToMake = GameEconomy.instance.TIMER_OF_TABLE_2_VEGI_CUP_MAKER;
        }
    }

    public override void upgradeItem()
    {
        unlockNumber = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2VegiCupMaker);
        topImage.sprite = upgradeImage[unlockNumber];
        baseImage.sprite = upgradeBaseSprite[unlockNumber];
        copiesToMake = unlockNumber + 1;
        readyToServeItem.upgradeItem();
        // The press frames are copied over the current array in place, so pressHandleSprite must
        // be at least as long as each source array.
        if (unlockNumber == 2)
        {
            for(int a = 0; a < pressHandle3Sprite.Length; a++)
            {
                pressHandleSprite[a] = pressHandle3Sprite[a];
            }
        }
        else if(unlockNumber == 1)
        {
            for (int a = 0; a < pressHandle2Sprite.Length; a++)
            {
                pressHandleSprite[a] = pressHandle2Sprite[a];
            }
        }
        else
        {
            for (int a = 0; a < pressHandle1Sprite.Length; a++)
            {
                pressHandleSprite[a] = pressHandle1Sprite[a];
            }
        }
    }

    /// <summary>
    /// Makes a batch at once with no timer, using the same spawn steps as a finished press.
    /// </summary>
    public void serveCakeAuto()
    {
        for (int a = 0; a < copiesToMake; a++)
        {
            GameObject readyToServeItems = GameObject.Instantiate(readyToServeItem.gameObject, readyToServeItem.transform.position, Quaternion.identity);
            readyToServeItems.transform.SetParent(transform);
            readyToServeItems.transform.localScale = new Vector3(.5f, .5f, .5f);
            readyToServeItems.GetComponent<Image>().SetNativeSize();
            readyToServeItems.SetActive(true);
            makerManager.sendReadyToServeItemOnPosition(readyToServeItems);
        }
    }

    public override void OnPointerClick(PointerEventData eventData)
    {
        if (isClickable && !isWorking)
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
}
