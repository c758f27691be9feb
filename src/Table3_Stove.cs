/*
 * Cooks a single item on a table-3 stove, then starts a burn countdown unless the level is a
 * tutorial or noBurnMode is set. getItem marks the stove busy and moves the item onto
 * positionOfItem. It then chains scale pulses, a fill timer and image fades. Cooking is done when
 * the fade-out of the item's main image completes, and a burn is reported to stoveManager.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


public class Table3_Stove : Stove {

    [Header("Manager")]
    public Table3_StoveManager stoveManager;

    [Header("UI Stuff")]
    public Sprite[] counterChild1Images;

    public override void getItem(GameObject item)
    {
        setTimes();
        SoundManager._instance.grillingSound(1f);
        isFree = false;
        itemOnStove = item;
        itemOnStove.GetComponent<CookingItem>().occupiesStove = this;
        itemOnStove.transform.position = positionOfItem.position;
        itemOnStove.transform.SetParent(transform);
        // Moves the timer to the last sibling so it draws above the item just parented to the
        // stove.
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
                // The child image fades in over one second less than timeOfStoveForCook while the
                // main image fades out over the full time; completion of the second fade marks the
                // cook done.
                itemOnStove.transform.GetChild(0).GetComponent<Image>().DOFade(1, timeOfStoveForCook - 1.0f);
                itemOnStove.GetComponent<Image>().DOFade(0, timeOfStoveForCook).OnComplete(() =>
                {
                    hasDoneCook = true;
                    timer.SetActive(false);
                    // Kills the fill tween, which started 0.4 seconds after the fades and would
                    // otherwise keep filling into the burn stage.
                    timer.transform.GetChild(0).GetComponent<Image>().DOKill();
                    playTutorial();
                    SoundManager._instance.itemCookSound(1f);
                    // If the item was removed before cooking ended, no cooked flag or animation is
                    // applied.
                    if (itemOnStove !=null)
                    {
                        itemOnStove.GetComponent<CookingItem>().isCooked = true;
                        itemOnStove.GetComponent<Animation>().Play();
                    }
                    if (!isTutorialLevel)
                    {
                        if (noBurnMode == false)
                        {
                            // The fill is reset and the timer switches to the index-1 sprites
                            // before the burn countdown of timeOfStoveForBurn seconds starts.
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
                                    // Burning applies only if an item is still on the stove. It
                                    // swaps the child to the third transformation sprite, clears
                                    // isCooked, sets isBurnt and reports GameEconomy's burn status
                                    // number to stoveManager.
                                    if (itemOnStove != null)
                                    {
                                        smoke[1].SetActive(true);
                                        smoke[0].SetActive(false);
                                        itemOnStove.transform.GetChild(0).GetComponent<Image>().sprite = itemOnStove.GetComponent<CookingItem>().imagesTransforamtion[2];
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
}
