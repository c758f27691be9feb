/*
 * Juice waiting in a holder on the third table. Its order is always the single juice name. findId
 * resets the order, the product id and the price on every call, so repeated calls give the same
 * result. Serving frees the holder and starts the maker again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Table3_Juice : ReadyToServeItems 
{
	[Header("Manager")]
	public Table3 table;
    [Header("Scripts")]
    public Table3_ReadyToServeItemHolder readyToserveItemHolder;

    #region PRIVATE_FUNCTIONS
    void Start ()
	{
	}

	public override void upgradeItem()
	{
        unlockNumber = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Juicer);
        servingImage = upgradeTableImages[unlockNumber];
        GetComponent<Image>().sprite = upgradeImages[unlockNumber];
		GetComponent<Image>().SetNativeSize();
		findId();
	}

	public override void findId()
	{
		orderNames.Clear();
		orderNames.Add(GameConstants.table3Juice);
		idOfProduct = ProductsGame.instance.findIdsOfTable3(orderNames);
        PRICE_OF_SERVING_ITEM = GameEconomy.instance.PRICE_OF_TABLE_3_JUICE;
	}
	#endregion
	/// <summary>
	/// Called by Unity UI when the player performs a click (which may be a touch, click-and-drag, etc.)
	/// </summary>
	/// <param name="eventData">Details about the user’s click</param>
	public override void OnPointerClick(PointerEventData eventData)
	{
        // Without a holder, or while input is off, a click only plays the tap animation.
        if (readyToserveItemHolder != null && isClickable)
		{
		    if(PlayerPrefs.GetInt(GameConstants.table3DrinkToturial )== 1)
            {
                Tutorial.instance.offTutorial();
            }
            findId();
            table.clickedOnItemForServing(gameObject);
		}
		else
		{
			GetComponent<Animation>().Play("Click Item");
		}
	}

    public void serveDrinkAuto()
    {
        // Same path as a click, but gated by auto-serve instead of input and with no tutorial
        // check.
        if (readyToserveItemHolder != null && isAutoServeOn == true)
        {
            findId();
            table.clickedOnItemForServing(gameObject);
        }

    }

    public override void onServingAction()
	{
		isSentToCustomer = false;
		readyToserveItemHolder.isFree = true;
        // The maker is started again once the holder is free. With auto-serve on, the juice is
        // only hidden instead of destroyed.
        maker.startMaker();
        if (isAutoServeOn == false)
        {
            Destroy(gameObject);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

	private void deleteObject()
	{
		Destroy (gameObject);
	}
}
