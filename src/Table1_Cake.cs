/*
 * A ready-to-serve cake slice for table 1. Its look and price follow the saved cake-maker upgrade
 * level. A tap or an auto-serve call refreshes its product id and price, then asks the table to
 * serve it. Once served, it frees its holder and is destroyed, or only deactivated when auto-serve
 * is on.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class Table1_Cake : ReadyToServeItems
{
    [Header("Manager")]
    public Table1 table;
    [Header("Scripts")]
    public Table1_ReadyToServeItemHolder readyToserveItemHolder;

    void Start()
    {
    }
    public override void upgradeItem()
    {
        // The saved upgrade level indexes both sprite arrays, so each must have an entry for every
        // level; for example, level 2 uses element 2 of both upgradeTableImages and upgradeImages.
        unlockNumber = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1CakeMaker);
        servingImage = upgradeTableImages[unlockNumber];
        transform.GetComponent<Image>().sprite = upgradeImages[unlockNumber];
        transform.GetComponent<Image>().SetNativeSize();
        findId();
    }
    public override void OnPointerClick(PointerEventData eventData)
    {
        if (readyToserveItemHolder != null && isClickable)
        {
            // The tutorial is dismissed only when its saved flag equals 1.
            if (PlayerPrefs.GetInt(GameConstants.cakePlateToturial, 0) == 1)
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
    public override void findId()
    {
        orderNames.Clear();
        orderNames.Add(GameConstants.table1Cake);
        idOfProduct = ProductsGame.instance.findIdsOfTable1(orderNames);
        PRICE_OF_SERVING_ITEM = GameEconomy.instance.PRICE_OF_TABLE_1_CAKE;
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
}
