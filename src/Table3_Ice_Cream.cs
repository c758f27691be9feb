/*
 * Ice cream waiting in a cup holder on the third table. Its sprites come from the ice-cream
 * maker's upgrade level. Toppings added through addAdon append their names and prices and are
 * parented onto the cup, and findId rebuilds the product id from the order names after each
 * change. A click or auto-serve hands the ice cream to the table for serving, and a double tap
 * trashes it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Table3_Ice_Cream : ReadyToServeItems
{
	[Header("Manager")]
	public Table3 table;
	[Header("Scripts")]
	public Table3_ReadyToServeItemHolder readyToserveItemHolder;
    public bool isAdOnAdded;
    /// <summary>
    /// Keeps playTutorial from sending more than one tutorial id per instance.
    /// </summary>
    bool isTutorialPlayed;
    #region PRIVATE_FUNCTIONS

	public override void upgradeItem()
	{
        // The upgrade level indexes both sprite arrays, so level 2 needs a third entry in each.
        unlockNumber = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3IceCreamMaker);
        servingImage = upgradeTableImages[unlockNumber];
        GetComponent<Image>().sprite = upgradeImages[unlockNumber];
		GetComponent<Image>().SetNativeSize();
		orderNames.Add(GameConstants.table3IceCream);
		findId();
	}

	public override void findId()
	{
		idOfProduct = ProductsGame.instance.findIdsOfTable3(orderNames);
	}

	public override void OnPointerClick(PointerEventData eventData)
	{
        // A holder is assigned only when the cup holder places the item. Until then, or while
        // input is off, a click just plays the tap animation.
        if(readyToserveItemHolder != null && isClickable)
		{
            if(PlayerPrefs.GetInt(GameConstants.table3IceCreamClickedToturial) ==1)
            {
                Tutorial.instance.offTutorial();
            }
			findId();
			table.clickedOnItemForServing(gameObject);
		}
		else {
			GetComponent<Animation>().Play("Click Item");
		}
	}
    void playTutorial()
    {
        // Only levels 51, 59 and 65 send a tutorial id, and only on the first topping added to
        // this instance.
        if (GameEconomy.instance.levelNumber == 51 && isTutorialPlayed == false)
        {
            isTutorialPlayed = true;
            Tutorial.instance.sendIDForTutorial("T3_C2");
        }
        else if (GameEconomy.instance.levelNumber == 59 && isTutorialPlayed == false)
        {
            isTutorialPlayed = true;
            Tutorial.instance.sendIDForTutorial("T3_C3");
        }
        else if (GameEconomy.instance.levelNumber == 65 && isTutorialPlayed == false)
        {
            isTutorialPlayed = true;
            Tutorial.instance.sendIDForTutorial("T3_C4");
        }

    }
    public void addAdon(GameObject adOn)
    {
        playTutorial();
        isAdOnAdded = true;
        orderNames.Add(adOn.GetComponent<Table3_IceCreamAdon>().nameOfItem);
        // Topping prices add to the cup's price, so a cup priced 10 with toppings of 3 and 2
        // serves at 15.
        PRICE_OF_SERVING_ITEM += adOn.GetComponent<Table3_IceCreamAdon>().priceOfItem;
        adOn.transform.SetParent(transform);
        adOn.transform.localScale = Vector3.one;
        adOn.transform.position = this.transform.position;
        adOn.GetComponent<Table3_IceCreamAdon>().isClickable = false;
        adOn.GetComponent<Image>().raycastTarget = false;
        // Squash-and-stretch bounce made of six chained scale tweens lasting 0.1, 0.1, 0.05, 0.05,
        // 0.02 and 0.02 seconds, about 0.34 seconds in all, ending at normal scale.
        adOn.transform.DOScale(new Vector3(1.3f, 0.8f, 1f), 0.1f).OnComplete(() =>
        {
            adOn.transform.DOScale(new Vector3(1f,1f,1f), 0.1f).OnComplete(() =>
            {
                adOn.transform.DOScale(new Vector3(1f,1.2f,1f), 0.05f).OnComplete(() =>
                {
                    adOn.transform.DOScale(new Vector3(1, 1f, 1f), 0.05f).OnComplete(() =>
                    {
                        adOn.transform.DOScale(new Vector3(1, 1.1f, 1f), 0.02f).OnComplete(() =>
                        {
                            adOn.transform.DOScale(Vector3.one, 0.02f);
                        });
                    });
                });
            });
        });
        findId();
    }

    public void serveDrinkAuto()
    {
        if(readyToserveItemHolder != null && isAutoServeOn == true)
        {
            findId();
            table.clickedOnItemForServing(gameObject);
        }
        
    }

    public override void onServingAction()
	{
		// The holder is freed so a new cup can be placed. With auto-serve on, the object is only
		// hidden; otherwise it is destroyed.
		isSentToCustomer = false;
		readyToserveItemHolder.isFree = true;
        if (isAutoServeOn == false)
        {
                Destroy(gameObject);
        }
        else
        {
            gameObject.SetActive(false);
        }
	}
	public override void increaseDoubleTapCounter()
	{
		doubleTap++;
		if (doubleTap >= 2)
		{
			SoundManager._instance.trashSound (1);
			transform.GetComponent<Image> ().raycastTarget = false;
			table.trashItem(gameObject);
            table.setSideTargetStatus(GameEconomy.instance.binStatusNumber);
		}
		// Any running double-tap coroutine is stopped before another starts. None is started on an
		// inactive object, which Unity does not allow.
		stopDoubleTapCoroutine();
		if (gameObject.activeSelf)
		{
			doubleTapCorouitne = StartCoroutine(startDoubleTapCoroutine());
		}
	}

	#endregion
}
