using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Table2_Stove : Stove
{
    [Header("Manager")]
    public Table2_StoveManager stoveManager;

    [Header("UI Stuff")]
    public Sprite[] counterChild1Images;

    /// <summary>
    /// setTimes must run first, because every tween below reads the cook and burn times.
    /// </summary>
    public override void getItem(GameObject item)
    {
        setTimes();
        SoundManager._instance.grillingSound(1f);
        isFree = false;
        itemOnStove = item;
        itemOnStove.GetComponent<CookingItem>().occupiesStove = this;
        itemOnStove.transform.position = positionOfItem.position;
        itemOnStove.transform.SetParent(transform);
        // Moving the timer last keeps it drawn above the food just added.
        timer.transform.SetAsLastSibling();
        timer.GetComponent<Image>().sprite = counterImages[0];
        timer.transform.GetChild(0).GetComponent<Image>().sprite = counterChildImages[0];
        timer.transform.GetChild(1).GetComponent<Image>().sprite = counterChild1Images[0];
        // Order of steps: a 0.1s pop to 1.1, a 0.1s settle to scaleOfItem, then the timer and cook
        // fade start.
        itemOnStove.transform.DOScale(new Vector3(1.1f, 1.1f, 1.1f), 0.1f).OnComplete(() => {
            timer.transform.GetChild(0).GetComponent<Image>().fillAmount = 0;
            itemOnStove.transform.DOScale(new Vector3(scaleOfItem, scaleOfItem, scaleOfItem), 0.1f).OnComplete(() => {
                timer.SetActive(true);
                
                timer.transform.DOScale(new Vector3(0.8f, 0.8f, 0.8f), 0.2f).OnComplete(()=> {
                    timer.transform.DOScale(new Vector3(0.7f, 0.7f, 0.7f), 0.2f).OnComplete(() =>
                    {
                        timer.transform.GetChild(0).GetComponent<Image>().DOFillAmount(1, timeOfStoveForCook);
                    });
                });

                smoke[0].SetActive(true);
                smoke[1].SetActive(false);
                // The cooked layer fades in one second before the raw layer finishes fading out,
                // so the food never looks empty; with a cook time of 0 this duration is -1.
                itemOnStove.transform.GetChild(0).GetComponent<Image>().DOFade(1, timeOfStoveForCook - 1);
                // The raw-image fade decides when cooking is done, not the timer fill.
                itemOnStove.GetComponent<Image>().DOFade(0, timeOfStoveForCook).OnComplete(() => {
                    hasDoneCook = true;
                    timer.SetActive(false);
                    timer.transform.GetChild(0).GetComponent<Image>().DOKill();
                    playTutorial();
                    SoundManager._instance.itemCookSound(1f);
                    // The item may already be gone from the stove when the tween ends, so it is
                    // checked for null.
                    if (itemOnStove != null)
                    {
                        itemOnStove.GetComponent<CookingItem>().isCooked = true;
                        itemOnStove.GetComponent<Animation>().Play();
                    }
                    // Burning is skipped on tutorial levels and in noBurnMode; the food then stays
                    // cooked.
                    if (isTutorialLevel == false && !noBurnMode)
                    {
                        timer.transform.GetChild(0).GetComponent<Image>().fillAmount = 0;
                        timer.GetComponent<Image>().sprite = counterImages[1];
                        timer.transform.GetChild(0).GetComponent<Image>().sprite = counterChildImages[1];
                        timer.transform.GetChild(1).GetComponent<Image>().sprite = counterChild1Images[1];
                        timer.SetActive(true);
                        timer.transform.GetChild(0).GetComponent<Image>().DOFillAmount(1, timeOfStoveForBurn).OnComplete(() => {
                            timer.transform.DOScale(new Vector3(0.7f, 0.7f, 0.7f), 0.1f).OnComplete(() =>
                            {
                                timer.SetActive(false);
                                // If the food was taken off during the burn countdown, nothing
                                // burns; the timer is still hidden.
                                if (itemOnStove != null)
                                {
                                    smoke[1].SetActive(true);
                                    smoke[0].SetActive(false);
                                    // Index 2 of imagesTransforamtion is used as the burnt sprite.
                                    itemOnStove.transform.GetChild(0).GetComponent<Image>().sprite = itemOnStove.GetComponent<CookingItem>().imagesTransforamtion[2];
                                    itemOnStove.GetComponent<CookingItem>().isCooked = false;
                                    itemOnStove.GetComponent<CookingItem>().isBurnt = true;
                                    foodBurnt();
                                    stoveManager.itemIsBurnt(GameEconomy.instance.burnStatusNumber);
                                }
                            });
                        });
                    }
                });
            });
        });
    }
}
