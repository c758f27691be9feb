/*
 * Juicer on the third table that starts working on its own at scene start and whenever startMaker
 * is called again. A cycle fills the timer and the template's image over timeToMake seconds. It
 * then sends copiesToMake clones showing the serving sprite to the maker manager.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class Table3_Juicer : Maker
{
    #region PRIVATE_FUNCTIONS

    // Use this for initialization
    void Start()
    {
        // Because this runs at Start, a juicer already unlocked by then begins its first cycle
        // without a click.
        startMaker();
    }

    void setTime()
    {
        if (instantMaking == true)
        {
            timeToMake = 0;
        }
        else
        {
            timeToMake = GameEconomy.instance.TIMER_OF_TABLE_3_JUICER;
        }
    }

    public override void startMaker()
    {
        // isWorking is cleared only after every clone has been sent, so any call made before that
        // point is ignored.
        if (isWorking == false && isLocked == false)
        {
            setTime();
            SoundManager._instance.juiceMakingSound(1f);
            isWorking = true;
            timer.transform.GetChild(0).GetComponent<Image>().fillAmount = 0f;
            timer.SetActive(true);
            timer.transform.DOScale(new Vector3(0.8f, 0.8f, 0.8f), 0.2f).OnComplete(() =>
            {
                timer.transform.DOScale(new Vector3(0.7f, 0.7f, 0.7f), 0.2f);
            });

            timer.transform.GetChild(0).GetComponent<Image>().DOFillAmount(1, timeToMake).OnComplete(() =>
            {
                timer.transform.DOScale(new Vector3(0.7f, 0.7f, 0.7f), 0.1f).OnComplete(() => { timer.SetActive(false); });
            });

            // The template's own fill tween sets when the cycle ends, and its completion creates
            // the clones.
            readyToServeItem.GetComponent<Image>().DOFillAmount(1, timeToMake).OnComplete(() =>
            {
                SoundManager._instance.fryingCompleteSound(1f);
                for (int i = 0; i < copiesToMake; i++)
                {
                    GameObject obj = Instantiate(readyToServeItem.gameObject, readyToServeItem.transform.position, Quaternion.identity);

                    // Clones take the serving sprite and are made raycast targets so they can be
                    // tapped.
                    obj.GetComponent<Image>().sprite = obj.GetComponent<Table3_Juice>().servingImage;
                    obj.SetActive(true);
                    obj.transform.SetParent(transform);
                    obj.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                    obj.GetComponent<Image>().SetNativeSize();
                    obj.GetComponent<Image>().raycastTarget = true;
                    makerManager.sendReadyToServeItemOnPosition(obj);
                }
                isWorking = false;
            });
        }
    }

    public override void upgradeItem()
    {
        unlockNumber = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Juicer);
        GetComponent<Image>().sprite = upgradeImage[unlockNumber];
        // Level 0 makes one juice per cycle, and level 1 makes two.
        copiesToMake = unlockNumber + 1;
        readyToServeItem.upgradeItem();
    }
    #endregion
}
