/*
 * Runs the table-3 chicken steamer. A tap calls startMaker, which closes the lid and shows a fill
 * timer. After timeToMake seconds it clones the template chicken copiesToMake times and hands each
 * clone to makerManager. upgradeItem reads the stored upgrade level to choose sprites and the copy
 * count. isWorking blocks a second batch while one is running.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

public class Table3_Steamer : Maker
{
    public Sprite[] closeSprite;
    public CookingItem chicken;
    public Sprite closedSprite;
    public Sprite openSprite;

    void setTime()
    {
        if (instantMaking)
        {
            timeToMake = 0;
        }
        else
        {
            timeToMake = GameEconomy.instance.TIMER_OF_TABLE_3_CHICKEN_STEAMER;
        }
    }

    public override void OnPointerClick(PointerEventData eventData)
    {
        // Taps are ignored while a batch is steaming; startMaker checks isWorking and isLocked
        // again itself.
        if (isClickable && !isWorking)
        {
            SoundManager._instance.itemTapSound(1f);
            startMaker();
        }
    }

    public override void startMaker()
    {
        // On level 43 with the steamer tutorial flag at 1, the current tutorial is closed and the
        // next one is sent, even when the steamer is locked or busy.
        if (GameEconomy.instance.levelNumber == 43 && GameEconomy.instance.getPreffrenceValue(GameConstants.table3SteamerClickToturial) == 1)
        {
            Tutorial.instance.offTutorial();
            Tutorial.instance.sendIDForTutorial("T3_B1");
        }
        if (!isWorking && !isLocked)
        {
            setTime();
            // The template is hidden while steaming and shown again once the batch is out.
            chicken.gameObject.SetActive(false);
            SoundManager._instance.steamerSound(1f);
            isWorking = true;
            transform.GetComponent<Image>().sprite = closedSprite;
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
            // Tweening uniform scale to 1 over timeToMake serves as the batch timer; its
            // completion, not the fill bar, produces the chickens.
            transform.DOScale(1, timeToMake).OnComplete(() =>
            {
				SoundManager._instance.fryingCompleteSound(1f);
                transform.GetComponent<Image>().sprite = openSprite;
                for (int i = 0; i < copiesToMake; i++)
                {
                    // The local chicken shadows the field, so this.chicken is the template. The
                    // template is inactive at this point, so each clone starts inactive until
                    // SetActive(true).
                    GameObject chicken = Instantiate(this.chicken.gameObject, this.chicken.transform.position, Quaternion.identity);
                    // The raw sprite is chosen by the stored chicken upgrade level, which must be
                    // a valid index into itemUpgradeRaw.
                    chicken.GetComponent<Image>().sprite = chicken.GetComponent<CookingItem>().itemUpgradeRaw[GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Chicken)];
                    chicken.transform.GetChild(0).gameObject.SetActive(false);
                    chicken.SetActive(true);
                    this.chicken.unlockParticles.SetActive(false);
                    chicken.transform.SetParent(transform);
                    chicken.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                    chicken.GetComponent<Image>().SetNativeSize();
                    chicken.GetComponent<Image>().raycastTarget = true;
                    makerManager.sendReadyToServeItemOnPosition(chicken);
                }
                isWorking = false;
                this.chicken.gameObject.SetActive(true);
            });
        }
    }

    public override void upgradeItem()
    {
        DoActiveItems();
        unlockNumber = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3ChickenSteamer);
        GetComponent<Image>().sprite = upgradeImage[unlockNumber];
        closedSprite = closeSprite[unlockNumber];
        openSprite = upgradeImage[unlockNumber];
        // One copy per upgrade level plus one: unlockNumber 0 makes 1 chicken and unlockNumber 2
        // makes 3.
        copiesToMake = unlockNumber + 1;
        chicken.upgradeItems();
    }
}
