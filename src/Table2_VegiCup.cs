using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;
using UnityEngine.UI;

public class Table2_VegiCup : ReadyToServeItems
{
    [Header("Manager")]
    public Table2 table;

    [Header("Scripts")]
    public Table2_ReadyToServeItemHolder readyToserveItemHolder;

    void Start()
    {

    }

    public override void upgradeItem()
    {
        unlockNumber = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2VegiCupMaker);
        servingImage = upgradeTableImages[unlockNumber];
        transform.GetComponent<Image>().sprite = upgradeImages[unlockNumber];
        transform.GetComponent<Image>().SetNativeSize();
        findId();
    }

    public override void findId()
    {
        orderNames.Clear();
        orderNames.Add(GameConstants.table2VegiCup);
        idOfProduct = ProductsGame.instance.findIdsOfTable2(orderNames);
        PRICE_OF_SERVING_ITEM = GameEconomy.instance.PRICE_OF_TABLE_2_VEGI_CUP;
    }

    public override void OnPointerClick(PointerEventData eventData)
    {
        if (readyToserveItemHolder != null && isClickable)
        {
            if (PlayerPrefs.GetInt(GameConstants.table2VegiCupClickedToturial, 0) == 1)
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
    /// <summary>
    /// A tapped cup is destroyed; under auto-serve it is only switched off. Either way its holder
    /// is freed first.
    /// </summary>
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
}
