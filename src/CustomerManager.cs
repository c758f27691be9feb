using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Holds the restaurant's customers and the places they stay at. It seats a free customer at a
/// free place with an order, hands served items to the customer who ordered them, and passes the
/// customers' results on to the table.
/// </summary>
public class CustomerManager : MonoBehaviour
{
    [Header("Managers")]
    public Table table;

    [Header("Scripts")]
    public Customer[] customers;
    public CustomerStayPosition[] stayPositions;

    // Customers seated with an order and not yet paid out, in the order they came.
    private List<Customer> customersList = new List<Customer>();

    public void setTotalTimeOfCustomer(int totalTime)
    {
        for (int i = 0; i < customers.Length; i++)
        {
            customers[i].setTimeOfCustomer(totalTime);
        }
    }

    /// <summary>
    /// The first customer not out on the floor goes to the first free place. A customer stays
    /// sent until it has walked out, so there should be more customers than places; with none
    /// free the order is not sent.
    /// </summary>
    public void sendCustomerWithOrder(List<string> orderIDs, int targetedObjectNumber)
    {
        for (int i = 0; i < customers.Length; i++)
        {
            if (!customers[i].isSent)
            {
                for (int j = 0; j < stayPositions.Length; j++)
                {
                    if (!stayPositions[j].isOccupied)
                    {
                        stayPositions[j].isOccupied = true;
                        stayPositions[j].customerHoldingSpace = customers[i];
                        customers[i].customerStayPosition = stayPositions[j];
                        customers[i].isSent = true;
                        customersList.Add(customers[i]);
                        SoundManager._instance.customerEnterSound(1f);
                        customers[i].sendCustomerWithOrder(orderIDs, targetedObjectNumber);
                        return;
                    }
                }
                return;
            }
        }
    }

    /// <summary>
    /// The item goes to the first waiting customer whose order holds its idOfProduct; with none,
    /// nothing is served. The served order's id is blanked in place, so the ids keep the indexes
    /// of the customer's order slots and the same order is not served twice.
    /// </summary>
    public void clickedOnItem(GameObject item)
    {
        OrderServingScript servingItem = item.GetComponent<OrderServingScript>();
        if (servingItem.isSentToCustomer || string.IsNullOrEmpty(servingItem.idOfProduct))
        {
            return;
        }
        for (int i = 0; i < customersList.Count; i++)
        {
            Customer customer = customersList[i];
            int orderNumber = customer.orderID.IndexOf(servingItem.idOfProduct);
            if (customer.isWaiting && orderNumber >= 0)
            {
                serveItemToCustomer(servingItem, customer, orderNumber);
                return;
            }
        }
    }

    /// <summary>
    /// The price and the dish are counted at once; the item flies to the order slot, then frees
    /// its plate or holder, and the customer eats unless it has left meanwhile.
    /// </summary>
    void serveItemToCustomer(OrderServingScript servingItem, Customer customer, int orderNumber)
    {
        servingItem.isSentToCustomer = true;
        customer.orderID[orderNumber] = string.Empty;
        customer.rewardOfItems += servingItem.PRICE_OF_SERVING_ITEM;
        customer.getDishesAndSet();
        int comboNumber = table.adComboCoins(servingItem.PRICE_OF_SERVING_ITEM);
        if (comboNumber > 0)
        {
            customer.showComboText(comboNumber, orderNumber);
        }
        SoundManager._instance.orderServeSound(1f);
        servingItem.transform.DOMove(customer.orders[orderNumber].transform.position, 0.3f).OnComplete(() =>
        {
            servingItem.onServingAction();
            if (customersList.Contains(customer))
            {
                customer.gotFood(orderNumber);
            }
        });
    }

    /// <summary>
    /// Index in customers of the first waiting customer, or 10 when no one waits.
    /// </summary>
    public int isAnyCustomerWaiting()
    {
        for (int i = 0; i < customersList.Count; i++)
        {
            if (customersList[i].isWaiting)
            {
                return System.Array.IndexOf(customers, customersList[i]);
            }
        }
        return 10;
    }

    public void giveCupCakeToCustomer(GameObject cupCake, int waitingCustomerNumber)
    {
        customers[waitingCustomerNumber].giveCupCakeToCustomer(cupCake);
    }

    /// <summary>
    /// Every customer stops; those out on the floor walk out and nothing more is served.
    /// </summary>
    public void resetCustomer()
    {
        customersList.Clear();
        for (int i = 0; i < customers.Length; i++)
        {
            customers[i].resetCustomer();
        }
    }

    public void autoServePowerUpisActive()
    {
        for (int i = 0; i < customers.Length; i++)
        {
            customers[i].autoServePowerUpisActive();
        }
    }

    /// <summary>
    /// Happy customers: no customer loses patience for the rest of the level.
    /// </summary>
    public void activeHappyCustomerPowerUp()
    {
        for (int i = 0; i < customers.Length; i++)
        {
            customers[i].noAngryMode = true;
        }
    }

    public void removecustomerFromList(Customer customer)
    {
        customersList.Remove(customer);
    }

    #region From Customer To Table

    public void sendIDForTutorial(string id)
    {
        table.sendIDForTutorial(id);
    }

    public void getAndSetTargetesThing(int rewardOfItems, int dishesServed, bool isAngery)
    {
        table.getAndSetTargetesThing(rewardOfItems, dishesServed, isAngery);
    }

    public void sendNextCustomer()
    {
        table.sendNextCustomer();
    }

    /// <summary>
    /// A customer that ran out of patience breaks the side target of that number.
    /// </summary>
    public void customerIsAngry(int sideTargetNumber)
    {
        table.setSideTargetStatus(sideTargetNumber);
    }

    public void serveReadyItems()
    {
        table.serveReadyItems();
    }

    #endregion
}
