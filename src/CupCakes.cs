/*
 * Tappable cupcake source, shown only when it is unlocked or unlocked by default. Each tap spends
 * one cupcake from the economy, but only when a customer is waiting and stock remains. It then
 * clones this object under the given parent as a plain image and hands the clone to the table to
 * deliver to that customer. The on-screen counter is rewritten from the economy after each change.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class CupCakes : TappingItems
{
    [Header("Managers")]
    public Table gameManager;
    [Header("Transforms")]
    public Transform parent;
    public GameObject dialogue;
    [Header("Other Variables")]
    public int waitingCustomerNumber;
    [Header("UI Elements")]
    public Text cupcakeText;
    private void Start()
    {
        DoActiveItems();
    }
    public void DoActiveItems()
    {
        // An empty stock is refilled to 5 whenever the items are activated, so the counter starts
        // at 5 rather than 0.
        if (GameEconomy.instance.SET_GET_TOTAL_CUPCAKE_OF_GAME == 0)
        {
            GameEconomy.instance.SET_GET_TOTAL_CUPCAKE_OF_GAME = 5;
        }
        cupcakeText.text = GameEconomy.instance.SET_GET_TOTAL_CUPCAKE_OF_GAME.ToString();
        // The unlock flag is stored under GameConstants.unlockItemsStatus plus the object name. A
        // value of 1 means unlocked, and a missing key reads as 0.
        if (PlayerPrefs.GetInt(GameConstants.unlockItemsStatus + name, 0) == 1 || byDefaultUnlock)
        {
            gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }
    public override void OnPointerClick(PointerEventData eventData)
    {
        waitingCustomerNumber = gameManager.isAnyCustomerWaiting();
        // A result of 10 is treated as no target, so the tap does nothing then, or when stock is
        // 0.
        if (waitingCustomerNumber != 10 && GameEconomy.instance.SET_GET_TOTAL_CUPCAKE_OF_GAME > 0)
        {
            GameEconomy.instance.SUBTRACT_TOTAL_CUPCAKE_OF_GAME(1);
            cupcakeText.text = GameEconomy.instance.SET_GET_TOTAL_CUPCAKE_OF_GAME.ToString();
            GameObject cupcakeClone = Instantiate(transform.gameObject,transform.position,Quaternion.identity);
            cupcakeClone.transform.SetParent(parent);
            cupcakeClone.GetComponent<Image>().SetNativeSize();
            cupcakeClone.transform.localScale = Vector3.one;
            // Removing this component from the clone keeps the flying cupcake from acting as a new
            // source when tapped.
            Destroy(cupcakeClone.GetComponent<CupCakes>());
            gameManager.giveCupCakeToCustomer(cupcakeClone, waitingCustomerNumber);
        }
        else if(GameEconomy.instance.SET_GET_TOTAL_CUPCAKE_OF_GAME ==0)
        {
            
        }
    }
}
