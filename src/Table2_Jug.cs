/*
 * A jug that pours into table-two glasses. jugFillGlass runs only when the jug is idle and the
 * glass is unfilled. It moves to the glass's jug position, tilts, flips pouring sprites, and fills
 * both the timer and the glass over timeToMake. When the glass is full it marks the glass filled,
 * tilts back, clears isWorking and notifies makerManager. upgradeItem picks the sprite, copy count
 * and pouring frames from the stored upgrade level.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Table2_Jug : Maker
{
    [Header("GameObjects")] public Transform originalPosition;

    private Coroutine jugCoroutine;

    /// <summary>
    /// The stream image shown only while pouring.
    /// </summary>
    [Header("Ui Stuff")] public Image pouringImages;
    
    /// <summary>
    /// The active two-frame pouring set. upgradeItem overwrites its elements from one level set, so
    /// it must be at least as long as each of them.
    /// </summary>
    public Sprite[] spriteOfPouring;
    public Sprite[] spriteOf0Pouring;
    public Sprite[] spriteOf1Pouring;
    public Sprite[] spriteOf2Pouring;

    /// <summary>
    /// Handle to the running pour coroutine, so it can be stopped before a restart and when the
    /// glass is full.
    /// </summary>
    public Coroutine fillCoutine;
    
    
    public void jugFillGlass(GameObject glass)
    {
        // isWorking blocks a second pour while one is in progress, and glasses already filled are
        // ignored.
        if (isWorking == false && !glass.GetComponent<Table2_Juice>().isFilled)
        {
            SoundManager._instance.pouringSound(1);
            isWorking = true;
            // Sets timeToMake before the fill tweens read it.
            setTime();
            transform.DOMove(glass.GetComponent<Table2_Juice>().positionOfJug.position, 0.3f).OnComplete(() =>
            {
                transform.DORotate(new Vector3(0, 0, 61), 0.1f).OnComplete(() =>
                {
                    // Stops any earlier loop first; otherwise two loops would fight over the
                    // pouring sprite.
                    if (fillCoutine != null)
                    {
                        StopCoroutine(fillCoutine);
                    }
                
                    fillCoutine = StartCoroutine(startPouring());
                    pouringImages.gameObject.SetActive(true);
                    timer.transform.GetChild(0).GetComponent<Image>().fillAmount = 0;
                    timer.SetActive(true);
                    timer.transform.DOScale(new Vector3(0.8f, 0.8f, 0.8f), 0.2f).OnComplete(() =>
                    {
                        timer.transform.DOScale(new Vector3(0.7f, 0.7f, 0.7f), 0.2f);
                    });
                    // The timer and the glass fill for the same timeToMake, and the timer hides
                    // when its fill ends.
                    timer.transform.GetChild(0).GetComponent<Image>().DOFillAmount(1, timeToMake).OnComplete(() =>
                    {
                        timer.transform.DOScale(new Vector3(0.7f, 0.7f, 0.7f), 0.1f).OnComplete(() =>
                        {
                            timer.SetActive(false);
                        });

                    });
                    // The glass fill, not the timer fill, drives the finish of the pour.
                    glass.transform.GetChild(0).GetComponent<Image>().DOFillAmount(1, timeToMake).OnComplete(() =>
                    {
                        pouringImages.gameObject.SetActive(false);
                        if (fillCoutine != null)
                        {
                            StopCoroutine(fillCoutine);
                        }
                        
                        glass.GetComponent<Table2_Juice>().isFilled = true;
                        // isWorking clears only after the jug has rotated back, so a new pour
                        // cannot start mid-rotation.
                        transform.DORotate(Vector3.zero, 0.1f).OnComplete(() =>
                        {
                            isWorking = false;
                            makerManager.glassFilled();
                        });
                    });
                });
            });
        }
    }


    private void setTime()
    {
        if (instantMaking)
        {
            // Instant making still takes 1 second, not 0.
            timeToMake = 1;
        }
        else
        {
            timeToMake = GameEconomy.instance.TIMER_OF_TABLE_2_JUG;
        }
    }

    public void placeJugOnOriginalPlace()
    {
        // Kills tweens on the jug's transform so the return move does not compete with one still
        // running.
        transform.DOKill();
        transform.DOMove(originalPosition.position, 0.3f);
    }

    public void upgradeItem()
    {
        unlockNumber = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2Jug);

        // upgradeImage is indexed by the unlock level. copiesToMake is one more than the level;
        // for example, level 2 gives 3.
        GetComponent<Image>().sprite = upgradeImage[unlockNumber];
        copiesToMake = unlockNumber + 1;

        // Levels 2 and 1 pick their own frame sets. Any other value, including 0, uses
        // spriteOf0Pouring.
        if (unlockNumber == 2)
        {
            for (int a = 0; a < spriteOf2Pouring.Length; a++)
            {
                spriteOfPouring[a] = spriteOf2Pouring[a];
            }
        }
        else if (unlockNumber == 1)
        {
            for (int a = 0; a < spriteOf1Pouring.Length; a++)
            {
                spriteOfPouring[a] = spriteOf1Pouring[a];
            }
        }
        else
        {
            for (int a = 0; a < spriteOf0Pouring.Length; a++)
            {
                spriteOfPouring[a] = spriteOf0Pouring[a];
            }
        }
    }


    public void serveDrinkAuto()
    {
        // Fills readyToServeItem fully and marks it filled before handing it on, with no pour
        // animation.
        readyToServeItem.transform.GetChild(0).GetComponent<Image>().fillAmount = 1;
        readyToServeItem.GetComponent<Table2_Juice>().isFilled = true;
        readyToServeItem.GetComponent<Table2_Juice>().serveDrinkAuto();
    }
    
    
    IEnumerator startPouring()
    {
        pouringImages.gameObject.SetActive(true);
        // Alternates frames 0 and 1 every 0.1 s and never ends by itself; it stops only through
        // StopCoroutine.
        while (true)
        {
            pouringImages.sprite = spriteOfPouring[0];
            yield return new WaitForSeconds(0.1f);
            pouringImages.sprite = spriteOfPouring[1];
            yield return new WaitForSeconds(0.1f);
        }
        
    }
}
