using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;
using UnityEngine.UI;

public class Table2_Juice : ReadyToServeItems
{
    [Header("Manager")]
    public Table2 table;

    [Header("Scripts")]
    public Table2_ReadyToServeItemHolder readyToserveItemHolder;
    public Transform positionOfJug;
    public bool isFilled;

    public Sprite[] fillImages;

    void Start()
    {

    }

    public override void upgradeItem()
    {
        // The saved upgrade level indexes every sprite array below, so each array needs at least
        // level+1 entries.
        unlockNumber = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2Jug);
        servingImage = upgradeTableImages[unlockNumber];
        transform.GetComponent<Image>().sprite = upgradeImages[unlockNumber];
        // Child 0 is the fill layer, whose fillAmount shows how full the jug is; child 1 carries
        // the same jug sprite as the root.
        transform.GetChild(0).GetComponent<Image>().sprite = fillImages[unlockNumber];
        transform.GetChild(0).GetComponent<Image>().SetNativeSize();
        transform.GetChild(1).GetComponent<Image>().sprite = upgradeImages[unlockNumber];
        transform.GetChild(1).GetComponent<Image>().SetNativeSize();
        transform.GetComponent<Image>().SetNativeSize();
        findId();
        // Asks the holder manager to refill the jug again after each upgrade.
        readyToserveItemHolder.fillGlass(gameObject);
    }

    public override void findId()
    {
        orderNames.Clear();
        orderNames.Add(GameConstants.table2Juice);
        idOfProduct = ProductsGame.instance.findIdsOfTable2(orderNames);
        PRICE_OF_SERVING_ITEM = GameEconomy.instance.PRICE_OF_TABLE_2_JUICE;
    }

    public override void OnPointerClick(PointerEventData eventData)
    {
        // A jug that is not yet filled only plays the click animation and cannot be served.
        if (readyToserveItemHolder != null && isClickable && isFilled)
        {
            if (PlayerPrefs.GetInt(GameConstants.table2DrinkToturial, 0) == 1)
            {
                Tutorial.instance.offTutorial();
            }

            // The id and price are refreshed before serving so a click after an upgrade uses
            // current values.
            findId();
            table.clickedOnItemForServing(gameObject);

        }
        else
        {
            GetComponent<Animation>().Play("Click Item");
        }
    }
    /// <summary>
    /// Auto-serve skips the isClickable and isFilled checks that a tap needs.
    /// </summary>
    public void serveDrinkAuto()
    {
        if (readyToserveItemHolder != null && isAutoServeOn)
        {
            findId();
            table.clickedOnItemForServing(gameObject);
        }
    }
    public override void onServingAction()
    {
        // The object is switched off while it is reset, then switched on again, and the same jug
        // goes back to its holder.
        gameObject.SetActive(false);
        isSentToCustomer = false;
        // Emptying the fill layer together with isFilled keeps the visual and the flag in step
        // before the refill starts.
        transform.GetChild(0).GetComponent<Image>().fillAmount = 0;
        isFilled = false;
        gameObject.transform.position = readyToserveItemHolder.transform.position;
        transform.localScale = new Vector3(1, 1, 1);
        gameObject.SetActive(true);
        readyToserveItemHolder.fillGlass(gameObject);
    }
}
