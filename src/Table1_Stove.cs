/*
 * Runs the cook-then-burn cycle for an item placed on a table-one stove, as one chain of DOTween
 * callbacks. getItem takes the item, parents it under the stove and resets the timer's three
 * images to their first sprites. It then pops the item and the timer, fills the timer over
 * timeOfStoveForCook, and fades the item's raw base image out while its child image fades in. When
 * the base fade ends the item is marked cooked. Outside tutorial and no-burn modes, a second fill
 * over timeOfStoveForBurn then marks the item burnt and reports it to stoveManager.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Table1_Stove : Stove
{
    [Header("Manager")] public Table1_StoveManager stoveManager;

    /// <summary>
    /// Sprites for the timer's second child: index 0 is shown during the cook countdown and index 1
    /// during the burn countdown, alongside counterImages and counterChildImages.
    /// </summary>
    [Header("UI Stuff")] public Sprite[] counterChild1Images;

    public override void getItem(GameObject item)
    {
        // setTimes must run first, because the tweens below read timeOfStoveForCook and
        // timeOfStoveForBurn when they are created.
        setTimes();
        SoundManager._instance.grillingSound(1);
        isFree = false;

        itemOnStove = item;
        // Links the item back to this stove so the item records which stove it occupies.
        itemOnStove.GetComponent<CookingItem>().occupiesStove = this;

        itemOnStove.transform.position = positionOfItem.position;
        itemOnStove.transform.SetParent(transform);
        // Moving the timer to the end of the sibling list makes it draw over the item that was
        // just parented under the stove.
        timer.transform.SetAsLastSibling();
        timer.GetComponent<Image>().sprite = counterImages[0];
        timer.transform.GetChild(0).GetComponent<Image>().sprite = counterChildImages[0];
        timer.transform.GetChild(1).GetComponent<Image>().sprite = counterChild1Images[0];


        itemOnStove.transform.DOScale(new Vector3(1.1f, 1.1f, 1.1f), 0.1f).OnComplete(() =>
        {
            // The fill is reset to 0 so the cook countdown starts empty even if an earlier cycle
            // left it full.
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
                // The child image fades in one second sooner than the base fades out. For example,
                // with timeOfStoveForCook = 5 the cooked layer is fully opaque at 4 s and the raw
                // layer is gone at 5 s.
                itemOnStove.transform.GetChild(0).GetComponent<Image>()
                    .DOFade(1, timeOfStoveForCook - 1);
                itemOnStove.GetComponent<Image>().DOFade(0, timeOfStoveForCook)
                    .OnComplete(() =>
                    {
                        // Completion of the base-image fade, not the timer fill, marks the item
                        // cooked. The timer's fill tween is killed here in case it is still
                        // running.
                        hasDoneCook = true;
                        timer.SetActive(false);
                        timer.transform.GetChild(0).GetComponent<Image>().DOKill();

                        playTutorial();

                        SoundManager._instance.itemCookSound(1);
                        // Guards against itemOnStove being null by the time the fade finishes.
                        if (itemOnStove != null)
                        {
                            itemOnStove.GetComponent<CookingItem>().isCooked = true;
                            itemOnStove.GetComponent<Animation>().Play();
                        }


                        // The burn countdown runs only outside tutorial levels and no-burn mode,
                        // and it switches the timer to its index-1 sprites.
                        if (!isTutorialLevel && !noBurnMode)
                        {
                            timer.transform.GetChild(0).GetComponent<Image>().fillAmount = 0;
                            timer.GetComponent<Image>().sprite = counterImages[1];
                            timer.transform.GetChild(0).GetComponent<Image>().sprite = counterChildImages[1];
                            timer.transform.GetChild(1).GetComponent<Image>().sprite = counterChild1Images[1];
                            timer.SetActive(true);
                            timer.transform.GetChild(0).GetComponent<Image>().DOFillAmount(1, timeOfStoveForBurn)
                                .OnComplete(() =>
                                {
                                    timer.transform.DOScale(new Vector3(0.7f, 0.7f, 0.7f), 0.1f).OnComplete(() =>
                                    {
                                        timer.SetActive(false);
                                        // Checked again at the end of the burn countdown. If the
                                        // item is gone, the timer simply hides and nothing is
                                        // marked burnt.
                                        if (itemOnStove != null)
                                        {
                                            smoke[1].SetActive(true);
                                            smoke[0].SetActive(false);
                                            // The top layer becomes imagesTransforamtion[2], and
                                            // the flags flip from cooked to burnt.
                                            itemOnStove.transform.GetChild(0).GetComponent<Image>().sprite =
                                                itemOnStove.GetComponent<CookingItem>().imagesTransforamtion[2];
                                            itemOnStove.GetComponent<CookingItem>().isCooked = false;
                                            itemOnStove.GetComponent<CookingItem>().isBurnt = true;

                                            foodBurnt();
                                            // Reports the burn to stoveManager using the burn
                                            // status number held by GameEconomy.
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
