/*
 * A ready-to-serve juice for table 1. Its body and fill sprites follow the saved juicer upgrade
 * level. A tap or an auto-serve call sets its product id and price, then asks the table to serve
 * it. Serving frees its holder and restarts its maker, then destroys the object, or only hides it
 * when auto-serve is on.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class Table1_Juice : ReadyToServeItems
{
    [Header("Manager")]
    public Table1 table;
    [Header("Scripts")]
    public Table1_ReadyToServeItemHolder readyToserveItemHolder;
    public Sprite[] fillImages;
    void Start()
    {
    }
    public override void upgradeItem()
    {
        unlockNumber = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1JuicerMachine);
        servingImage = upgradeTableImages[unlockNumber];
        transform.GetComponent<Image>().sprite = upgradeImages[unlockNumber];
        // The first child is the fill layer, and its sprite comes from fillImages at the same
        // level index; for example, level 1 uses fillImages[1].
        transform.GetChild(0).GetComponent<Image>().sprite = fillImages[unlockNumber];
        transform.GetChild(0).GetComponent<Image>().SetNativeSize();
        transform.GetComponent<Image>().SetNativeSize();
        findId();
    }
    public override void findId()
    {
        orderNames.Clear();
        orderNames.Add(GameConstants.table1Juice);
        idOfProduct = ProductsGame.instance.findIdsOfTable1(orderNames);
        PRICE_OF_SERVING_ITEM = GameEconomy.instance.PRICE_OF_TABLE_1_JUICE;
    }
    public override void OnPointerClick(PointerEventData eventData)
    {
        if (readyToserveItemHolder != null && isClickable)
        {
            if (PlayerPrefs.GetInt(GameConstants.table1DrinkToturial, 0) == 1)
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
        if (readyToserveItemHolder != null && isAutoServeOn)
        {
            findId();
            table.clickedOnItemForServing(gameObject);
        }
    }
    public override void onServingAction()
    {
        isSentToCustomer = false;
        readyToserveItemHolder.isFree = true;
        // Restarting the maker here starts the next pour as soon as this juice is served.
        maker.startMaker();
        if (!isAutoServeOn)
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
        Destroy(gameObject);
    }
    void Update()
    {
    }
}
