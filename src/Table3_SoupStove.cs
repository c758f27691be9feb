/*
 * Runs a two-stage soup stove. getItem cooks the soup mixture with no burn stage and sets
 * isMixtureAdded, then isMixtureCooked. canAdOnAdded then reports whether an add-on may go in.
 * addAdonInSoup cooks the add-on into the soup with the same timer and follows it with a burn
 * countdown. Both stages take their times from setTimes and finish when the fade of the soup's
 * main image ends. doFreeStoves clears both stage flags before the base reset.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Table3_SoupStove : Table3_Stove{

    public bool isMixtureAdded = false;
    public bool isMixtureCooked = false;

    public override void upgradeItems()
    {
        // A stove unlocks only when the stored unlock count reaches its unlockedNumber and the
        // stored level is at least 42; once unlocked, it is marked free and its lock overlay is
        // hidden.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable3SoupStoves) >= unlockedNumber && GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) >= 42)
        {
            isLocked = false;
            isFree = true;
            lockOfStove.SetActive(false);
        }
        // Level 21 of the stove manager's table counts as a tutorial level, which skips the burn
        // countdown in addAdonInSoup.
        if (stoveManager.table.levelNumber == 21)
        {
            isTutorialLevel = true;
        }
        else
            isTutorialLevel = false;
    }

    public override void getItem(GameObject item)
    {
        setTimes();
        SoundManager._instance.grillingSound(1f);
        // isFree is left as it was, so canAdOnAdded can pass once the mixture is cooked;
        // addAdonInSoup is what marks the stove busy.
        isMixtureAdded = true;
        itemOnStove = item;
        // Enables the liquid effect on the soup and its child image;
        // Table3_SoupPlate.placeMainItemInPlate disables it again.
        itemOnStove.GetComponent<_2dxFX_Liquid>().enabled = true;
        itemOnStove.transform.GetChild(0).GetComponent<_2dxFX_Liquid>().enabled = true;
        itemOnStove.GetComponent<CookingItem>().occupiesStove = this;
        itemOnStove.transform.position = positionOfItem.position;
        itemOnStove.transform.SetParent(transform);
        timer.transform.SetAsLastSibling();
        timer.GetComponent<Image>().sprite = counterImages[0];
        timer.transform.GetChild(0).GetComponent<Image>().sprite = counterChildImages[0];
        timer.transform.GetChild(1).GetComponent<Image>().sprite = counterChild1Images[0];

        itemOnStove.transform.DOScale(new Vector3(1.1f, 1.1f, 1.1f), 0.1f).OnComplete(() =>
        {
            timer.transform.GetChild(0).GetComponent<Image>().fillAmount = 0;
            itemOnStove.transform.DOScale(new Vector3(scaleOfItem, scaleOfItem, scaleOfItem), 0.1f).OnComplete(() =>
            {
                timer.SetActive(true);
                timer.transform.DOScale(new Vector3(0.8f, 0.8f, 0.8f), 0.2f).OnComplete(() =>
                {
                    timer.transform.DOScale(new Vector3(0.7f, 0.7f, 0.7f), 0.2f).OnComplete(() =>
                    {
                        timer.transform.GetChild(0).GetComponent<Image>().DOFillAmount(1, timeOfStoveForCook);
                    });
                });
                smoke[0].SetActive(true);
                smoke[1].SetActive(false);
                // The child image fades in over one second less than the cook time while the main
                // image fades out over the full time. With a 5-second cook, the child is fully
                // shown at 4 seconds and the stage completes at 5.
                itemOnStove.transform.GetChild(0).GetComponent<Image>().DOFade(1, timeOfStoveForCook - 1.0f);
                itemOnStove.GetComponent<Image>().DOFade(0, timeOfStoveForCook).OnComplete(() =>
                {
                    hasDoneCook = true;
                    timer.SetActive(false);
                    // Kills the fill tween. It started 0.4 seconds after the fades, so it is still
                    // running when the fade ends.
                    timer.transform.GetChild(0).GetComponent<Image>().DOKill();
                    playTutorial();
                    SoundManager._instance.itemCookSound(1f);
                    if (itemOnStove != null)
                    {
                        isMixtureCooked = true;
                    }
                });
            });
        });
    }

    public bool canAdOnAdded()
    {
        // The stove must be free and unlocked, hold a mixture that has finished cooking, and still
        // hold the item.
        if (isFree && !isLocked && isMixtureAdded && isMixtureCooked && itemOnStove !=null)
        {
            return true;
        }
        return false;
    }

    public void addAdonInSoup(GameObject adOn)
    {
        setTimes();
        SoundManager._instance.boilingSound(1f);
        // Marks the stove busy, so canAdOnAdded returns false while it stays that way.
        isFree = false;
        if(adOn.GetComponent<Table3_Chicken>() != null)
            adOn.GetComponent<Table3_Chicken>().releaseHolder();
        
        // The soup takes the add-on's first two transformation sprites and its plate image, so the
        // plated soup shows the add-on version.
        itemOnStove.GetComponent<Image>().sprite = adOn.GetComponent<CookingItem>().imagesTransforamtion[0];
        itemOnStove.transform.GetChild(0).GetComponent<Image>().sprite = adOn.GetComponent<CookingItem>().imagesTransforamtion[1];
        itemOnStove.GetComponent<CookingItem>().itemInPlateImage = adOn.GetComponent<CookingItem>().itemInPlateImage;

        adOn.transform.position = positionOfItem.position;
        // The add-on is parented under the soup and hidden rather than destroyed; the burn step
        // below still reads its third sprite.
        adOn.transform.SetParent(itemOnStove.transform);
        adOn.transform.localScale = Vector3.one;

        adOn.SetActive(false);

        timer.GetComponent<Image>().sprite = counterImages[0];
        timer.transform.GetChild(0).GetComponent<Image>().sprite = counterChildImages[0];
        timer.transform.GetChild(1).GetComponent<Image>().sprite = counterChild1Images[0];

        itemOnStove.transform.DOScale(new Vector3(1.1f, 1.1f, 1.1f), 0.1f).OnComplete(() =>
        {
            timer.transform.GetChild(0).GetComponent<Image>().fillAmount = 0;
            itemOnStove.transform.DOScale(new Vector3(scaleOfItem, scaleOfItem, scaleOfItem), 0.1f).OnComplete(() =>
            {
                timer.SetActive(true);
                timer.transform.DOScale(new Vector3(0.8f, 0.8f, 0.8f), 0.2f).OnComplete(() =>
                {
                    timer.transform.DOScale(new Vector3(0.7f, 0.7f, 0.7f), 0.2f).OnComplete(() =>
                    {
                        timer.transform.GetChild(0).GetComponent<Image>().DOFillAmount(1, timeOfStoveForCook);
                    });
                });
                smoke[0].SetActive(true);
                smoke[1].SetActive(false);
                itemOnStove.transform.GetChild(0).GetComponent<Image>().DOFade(1, timeOfStoveForCook - 1.0f);
                itemOnStove.GetComponent<Image>().DOFade(0, timeOfStoveForCook).OnComplete(() =>
                {
                    hasDoneCook = true;
                    timer.SetActive(false);
                    timer.transform.GetChild(0).GetComponent<Image>().DOKill();
                    playTutorial();
                    SoundManager._instance.itemCookSound(1f);
                    if (itemOnStove != null)
                    {
                        // Unlike getItem, this stage sets isCooked on the soup.
                        itemOnStove.GetComponent<CookingItem>().isCooked = true;
                    }
                    // The burn countdown runs only outside the tutorial level and when noBurnMode
                    // is off, using timeOfStoveForBurn and the index-1 counter sprites.
                    if (!isTutorialLevel)
                    {
                        if (noBurnMode == false)
                        {
                            timer.transform.GetChild(0).GetComponent<Image>().fillAmount = 0;
                            timer.GetComponent<Image>().sprite = counterImages[1];
                            timer.transform.GetChild(0).GetComponent<Image>().sprite = counterChildImages[1];
                            timer.transform.GetChild(1).GetComponent<Image>().sprite = counterChild1Images[1];
                            timer.SetActive(true);
                            timer.transform.GetChild(0).GetComponent<Image>().DOFillAmount(1, timeOfStoveForBurn).OnComplete(() =>
                            {
                                timer.transform.DOScale(new Vector3(0.7f, 0.7f, 0.7f), 0.1f).OnComplete(() =>
                                {
                                    timer.SetActive(false);
                                    // If itemOnStove was cleared before the countdown ended,
                                    // nothing burns. Otherwise the child shows the add-on's third
                                    // sprite, isCooked is reset, and the manager gets the burn
                                    // status number.
                                    if (itemOnStove != null)
                                    {
                                        smoke[1].SetActive(true);
                                        smoke[0].SetActive(false);
                                        itemOnStove.transform.GetChild(0).GetComponent<Image>().sprite = adOn.GetComponent<CookingItem>().imagesTransforamtion[2];
                                        itemOnStove.GetComponent<CookingItem>().isCooked = false;
                                        itemOnStove.GetComponent<CookingItem>().isBurnt = true;
                                        foodBurnt();
                                        stoveManager.itemIsBurnt(GameEconomy.instance.burnStatusNumber);
                                    }
                                });
                            });
                        }
                    }
                });
            });
        });
    }

    public override void playTutorial() 
    {
        // Sends a tutorial id on level 43 (only when the chicken-click tutorial flag is 1), level
        // 53 and level 63; any other level sends nothing.
        if (GameEconomy.instance.levelNumber == 43 && GameEconomy.instance.getPreffrenceValue(GameConstants.table3ChickenClickToturial) == 1)
        {
            Tutorial.instance.sendIDForTutorial("T3_B1");
        }
        else if (GameEconomy.instance.levelNumber == 53)
        {
            Tutorial.instance.sendIDForTutorial("T3_B2");
        }
        else if (GameEconomy.instance.levelNumber == 63)
        {
            Tutorial.instance.sendIDForTutorial("T3_B3");
        }
    }

    public override void setTimes()
    {
        // Instant cook zeroes only the cook time; the burn time always comes from GameEconomy.
        if (isInstantCook)
        {
            timeOfStoveForCook = 0;
        }
        else
            timeOfStoveForCook = GameEconomy.instance.TIMER_OF_COOKING_TABLE_3_SOUP_STOVE;

        timeOfStoveForBurn = GameEconomy.instance.TIMER_OF_BURNING_TABLE_3_SOUP_STOVE;
    }

    public override void doFreeStoves()
    {
        // Both stage flags are cleared before the base reset, so the next soup starts again at the
        // mixture stage.
        isMixtureAdded = false;
        isMixtureCooked = false;
        base.doFreeStoves();
    }
}
