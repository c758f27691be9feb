/*
 * Runs one customer's visit. The customer walks to a stay position, pops an order box, fills order
 * slots with ingredient sprites and starts a once-per-second patience countdown. At half the
 * patience the customer turns angry. At zero the manager is told and the customer leaves. When
 * every order slot has been served, mission counters are bumped and collectReward animates the
 * payout and reports it to the manager. quitCustomer then frees the stay position, requests the
 * next customer and walks this one out. A cupcake refills patience and restarts the countdown.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
public class Customer : MonoBehaviour
{
    [Header("Manager")]
    public CustomerManager customerManager;
    public CustomerStayPosition customerStayPosition;
    [Header("GameObjects")]
    public GameObject orderBox;
    public GameObject[] orders;
    public GameObject coinsParticles, body;
    [Header("Positions")]
    public Transform[] positionsOfCustomer, positionsOfMoveTargetImages,textPositions, ordersPositions;
    [Header("UI Stuff")]
    public Image patienceBar,targetedImage;
    public Text coinsText, coinsCollectText;
    /// <summary>
    /// patienceBars[0] is the normal bar and [1] the angry one. bodySprites[0] is the normal body,
    /// [1] is shown when food arrives and [2] when angry. imagesOfTarget is indexed by the targeted
    /// number.
    /// </summary>
    public Sprite[] patienceBars,imagesOfTarget,bodySprites;
    public bool isAutoServeOn;
    public bool isOnRight;
    [Header("Other Variables")]
    public List<string> orderID;
    /// <summary>
    /// Remaining patience in seconds, decremented by the countdown.
    /// </summary>
    public float timeOfCustomer;
    public bool isTimeOut,isWaiting,isSent, isAngery,isMan;
    /// <summary>
    /// totalTime is the starting patience that resetThing copies into timeOfCustomer, so
    /// setTimeOfCustomer must run before sendCustomerWithOrder.
    /// </summary>
    public int rewardOfItems,targetedNumber,dishesServed,totalTime;
    public float scale;
    public bool noAngryMode;
    public Coroutine timerCoroutineOfCustomer;
    public void setTimeOfCustomer(int setTimer)
    {
        totalTime = setTimer;
    }

    /// <summary>
    /// The target image is only visible for target number 2.
    /// </summary>
    public void sendCustomerWithOrder(List<string> orderIDs,int targetedObjectNumber)
    {
        resetThing();
        if (bodySprites.Length > 0)
        {
            body.transform.GetChild(1).GetComponent<Image>().sprite = bodySprites[0];
        }
        gameObject.SetActive(true);
        targetedNumber = targetedObjectNumber;
        targetedImage.enabled = false;
        targetedImage.sprite = imagesOfTarget[targetedObjectNumber];
        if (targetedObjectNumber == 2)
        {
            targetedImage.enabled = true;
        }
        targetedImage.SetNativeSize();
        // The order box opens only when the walk tween completes. Disabling the Animator there
        // freezes the walking pose.
        transform.DOMove(customerStayPosition.transform.position, customerStayPosition.timeToReachPosition).OnComplete(delegate
        {
            transform.localScale = new Vector3(scale,scale,scale);
            body.GetComponent<Animator>().enabled = false;
            openOrderBox();
        });
        // Patience is scaled by the number of dishes before the countdown starts, which happens
        // only after arrival. With totalTime 60, one dish gives 20 s, two give 30 s and three keep
        // 60 s. Any other count keeps the full time.
        int count = orderIDs.Count;
        if (count == 1)
        {
            timeOfCustomer = timeOfCustomer / 3;
        }
        else if (count == 2)
        {
            timeOfCustomer = timeOfCustomer / 2;
        }
        else if (count == 3)
        {
            timeOfCustomer = timeOfCustomer / 1;
        }
        // IDs are copied, so the caller's list is not kept.
        for (int a = 0; a < count; a++)
        {
            orderID.Add(orderIDs[a]);
        }
       
    }

    /// <summary>
    /// The box pops to full size and settles at 0.9, and orders load only after both steps finish.
    /// </summary>
    public void openOrderBox()
    {
        orderBox.SetActive(true);
       
        orderBox.transform.DOScale(new Vector3(1f,1f,1f), 0.2f).OnComplete(delegate
        {
            orderBox.transform.DOScale(new Vector3(0.9f,0.9f,0.9f), 0.2f).OnComplete(delegate
            {
                loadOrders();
            });
        });
    }
    /// <summary>
    /// Order slot a shows one child per ingredient returned for this table's gpNumber. The orders
    /// array must have a slot for each ID, and each slot must have enough children.
    /// </summary>
    void loadOrders()
    {
        SoundManager._instance.loadOrderSound(1f);
        List<string> newIngridintsList = new List<string>();
        for (int a = 0; a < orderID.Count; a++)
        {
            orders[a].SetActive(true);
            newIngridintsList = ProductsGame.instance.getIngridientsList(orderID[a],customerManager.table.gpNumber);
            for (int b = 0; b < newIngridintsList.Count; b++)
            {
                orders[a].transform.GetChild(b).gameObject.SetActive(true);
                orders[a].transform.GetChild(b).GetComponent<IngridientName>().ingridientName = newIngridintsList[b];
                orders[a].transform.GetChild(b).GetComponent<Image>().sprite=ProductsGame.instance.getSprite( newIngridintsList[b],customerManager.table.gpNumber);
                orders[a].transform.GetChild(b).GetComponent<Image>().SetNativeSize();
            }
           
            // On the tutorial level or during an unlock-item tutorial, anger is switched off and
            // each ID is passed to the manager.
            if (customerManager.table.levelNumber == customerManager.table.tutorialLevel || customerManager.table.isUnlockItemTutorial)
            {
                noAngryMode = true;
                customerManager.sendIDForTutorial(orderID[a]);
            }
        }
        isWaiting = true;
        // Any earlier countdown is stopped so only one timer coroutine runs.
        if (timerCoroutineOfCustomer != null)
        {
            StopCoroutine(timerCoroutineOfCustomer);
        }
        timerCoroutineOfCustomer = StartCoroutine(startTimerOfCustomer());
    }

    public void removeIdFromList(string id)
    {
        // List.Remove drops only the first matching ID.
        orderID.Remove(id);
    }
    public void getDishesAndSet()
    {
        dishesServed++;
    }
    /// <summary>
    /// Every child of the slot is hidden, then the last child is shown and bounced from 1.2 back to
    /// 1 before the slot itself is hidden.
    /// </summary>
    public void gotFood(int orderNumber)
    {
        happySound();
        body.transform.GetChild(1).GetComponent<Image>().sprite = bodySprites[1];
        for (int a = 0; a < orders[orderNumber].transform.childCount; a++)
        {
            orders[orderNumber].transform.GetChild(a).gameObject.SetActive(false);
        }
        orders[orderNumber].transform.GetChild(orders[orderNumber].transform.childCount-1).gameObject.SetActive(true);
        orders[orderNumber].transform.GetChild(orders[orderNumber].transform.childCount - 1).DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(delegate
        {
            orders[orderNumber].transform.GetChild(orders[orderNumber].transform.childCount - 1).DOScale(new Vector3(1f, 1f, 1f), 0.1f).OnComplete(delegate
            {
                orders[orderNumber].transform.GetChild(orders[orderNumber].transform.childCount - 1).gameObject.SetActive(false);
                orders[orderNumber].SetActive(false);
                // The order counts as complete only when no slot is still active. The scan stops
                // at the first active slot.
                bool isAllOrderDone = true;
                for (int a = 0; a < orders.Length; a++)
                {
                    if (orders[a].activeSelf)
                    {
                        isAllOrderDone = false;
                        if (orderNumber != orders.Length - 1)
                        {
                            orders[a].transform.DOMove(orders[1].transform.position, 0.3f);
                        }
                        break;
                    }
                }
                // Each counter is handed 1 before the reward is collected.
                if (isAllOrderDone)
                {
                    AchievmentAndMissionHandler.instance.GOOD_DAY =1;
                    AchievmentAndMissionHandler.instance.CUSTOMER_BONUS = 1;
                    AchievmentAndMissionHandler.instance.FAMOUS_RESTAURANT_IN_TOWN = 1;
                    AchievmentAndMissionHandler.instance.POPULAR_RESTAURANT = 1;
                    collectReward();
                }
            });
        });
    }
    /// <summary>
    /// Stopping the timer first keeps the countdown from triggering a second collection.
    /// </summary>
    void collectReward()
    {
       if(timerCoroutineOfCustomer!=null)
       {
            StopCoroutine(timerCoroutineOfCustomer);
       }
        customerManager.removecustomerFromList(this);
        coinsParticles.SetActive(false);
        SoundManager._instance.coinsAddSound(1f);
        coinsCollectText.text = "+" + rewardOfItems.ToString();
        // Coin particles appear only for target 0 with a non-zero reward.
        if (targetedNumber == 0 && rewardOfItems > 0)
        {
            coinsParticles.SetActive(true);
        }
        // && binds before ||, so the image hides for an angry customer with target 2, or when the
        // reward or the served count is 0. Reward 5 with one dish served at target 0 shows the
        // image and the coin text.
        if (targetedNumber == 2 && isAngery || rewardOfItems==0 || dishesServed == 0)
        {
            targetedImage.enabled = false;
        }
        else
        {
            targetedImage.enabled = true;
            coinsCollectText.enabled = true;
        }
        // After 1 s the text is hidden and snapped back with a zero-length move.
        coinsCollectText.transform.DOMove(textPositions[0].position,1f).OnComplete(delegate 
        {
            coinsCollectText.enabled = false;
            coinsCollectText.transform.DOMove(textPositions[1].position, 0f);
        });
        // The manager receives the reward, dish count and anger about 0.6 s after collection
        // starts, and quitCustomer runs right after.
        targetedImage.transform.DOMove(positionsOfMoveTargetImages[2].position, 0.2f).OnComplete(delegate 
        {
            targetedImage.transform.DOMove(positionsOfMoveTargetImages[1].position, 0.4f).OnComplete(delegate
            {
                customerManager.getAndSetTargetesThing(rewardOfItems,dishesServed,isAngery);
                targetedImage.enabled = false;
                targetedImage.transform.DOMove(positionsOfMoveTargetImages[0].position, 0.1f);
                quitCustomer();
            });
        });
    }

    public void showComboText(int comboNumber, int orderNumber)
    {
        coinsText.text = "+" + comboNumber.ToString() + "DISH \n COMBO";
        // Killing the old tweens lets a repeated combo restart from the served slot's position.
        coinsText.transform.DOKill();
        coinsText.transform.position = orders[orderNumber].transform.position;
        coinsText.enabled = true;
        coinsText.transform.DOScale(new Vector3(1.7f, 1.7f, 1.7f), 0.4f).OnComplete(delegate
        {
            coinsText.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 1f).OnComplete(delegate
            {
                coinsText.enabled = false;
            });
        });
    }

    /// <summary>
    /// The walk-out runs only while a stay position is still assigned. Because sendNextCustomer
    /// clears that field, a second call cannot send another customer.
    /// </summary>
    public void quitCustomer()
    {
        isWaiting = false;
        for (int a = 0; a < orders.Length; a++)
        {
            orders[a].SetActive(false);
            coinsText.enabled = false;
            for (int b = 0; b < orders[a].transform.childCount; b++)
            {
                orders[a].transform.GetChild(b).gameObject.SetActive(false);
            }
        }
        offPatienceBar();
        orderBox.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f).OnComplete(delegate
        {
            orderBox.transform.DOScale(new Vector3(0.3f, 0.3f, 0.3f), 0.2f).OnComplete(delegate
            {
                orderBox.SetActive(false);
                if (customerStayPosition != null)
                {
                    // The duration is read before sendNextCustomer nulls customerStayPosition.
                    float timeToGo = customerStayPosition.timeToOutPosition;
                    sendNextCustomer();
                    body.GetComponent<Animator>().enabled = true;
                    if(isOnRight)
                    {
                        // Customers on the right are mirrored on the x axis.
                        transform.localScale = new Vector3(-scale,scale, scale);
                    }
                    transform.DOMove(positionsOfCustomer[0].position,timeToGo).OnComplete(delegate
                    {
                        body.GetComponent<Animator>().enabled = false;
                        isSent = false;
                        transform.gameObject.SetActive(false);
                        coinsParticles.SetActive(false);
                        // The customer is moved back to the start point while inactive, ready for
                        // reuse.
                        transform.DOMove(positionsOfCustomer[1].position,0f);
                    });
                }
            });
        });
    }

    public void angrySound()
    {
        if (isMan)
        {
            SoundManager._instance.maleAngrySound(1f);
        }
        else
        {
            SoundManager._instance.femaleAngrySound(1f);
        }
    }
    public void waitSound()
    {
        if (isMan)
        {
            SoundManager._instance.maleWaitingSound(1f);
        }
        else
        {
            SoundManager._instance.femaleWaitingSound(1f);
        }
    }
    public void happySound()
    {
        if (isMan)
        {
            SoundManager._instance.maleHappySound(1f);
        }
        else
        {
            SoundManager._instance.femaleHappySound(1f);
        }
    }
    void sendNextCustomer()
    {
        if (customerStayPosition != null)
        {
            // The spot is freed before the manager is asked for the next customer, so that
            // customer can take it.
            customerStayPosition.isOccupied = false;
            customerStayPosition.customerHoldingSpace = null;
            customerStayPosition = null;
        }
        orderID.Clear();
        if (timerCoroutineOfCustomer != null)
        {
            StopCoroutine(timerCoroutineOfCustomer);
        }
        customerManager.sendNextCustomer();
    }
    /// <summary>
    /// The half mark and the full value are fixed when the coroutine starts. For example, starting
    /// at 20, the customer turns angry once 10 s remain. The angry sound and bar swap happen only
    /// on the first angry tick because isAngery guards them. In noAngryMode the bar is shown and
    /// the coroutine ends without counting down.
    /// </summary>
    IEnumerator startTimerOfCustomer()
    {
        float halfTime = timeOfCustomer / 2;
        float time = timeOfCustomer;
        patienceBar.transform.parent.gameObject.SetActive(true);
        if (!noAngryMode)
        {
            for (; ; )
            {
                // The fill is set before each decrement, so it reads 1 on the first tick.
                patienceBar.fillAmount = timeOfCustomer / time;
                if (halfTime >= timeOfCustomer)
                {
                    if (!isAngery)
                    {
                        angrySound();
                        patienceBar.sprite = patienceBars[1];
                        SoundManager._instance.wrongPickSound(1f);

                    }
                    body.transform.GetChild(1).GetComponent<Image>().sprite = bodySprites[2];
                    isAngery = true;
                    targetedImage.enabled = false;
                }
                // At zero the manager is told with the economy's angry status number, and the loop
                // ends into the time-out exit below.
                if (timeOfCustomer <= 0)
                {
                    customerManager.customerIsAngry(GameEconomy.instance.customerAngryStatusNumber);
                    break;
                }
                yield return new WaitForSeconds(1f);
                timeOfCustomer--;
            }
             AchievmentAndMissionHandler.instance.BEING_LAZY =1;
            angrySound();
            isTimeOut = true;
            collectReward();
        }
    }
    public void offPatienceBar()
    {
        patienceBar.transform.parent.gameObject.SetActive(false);
        // Passing true completes the running fill tweens before the fill is reset to 1.
        DOTween.Kill(patienceBar,true);
        patienceBar.fillAmount = 1f;
    }
    /// <summary>
    /// This restores patience from totalTime, clears the reward, dishes, IDs and anger, and puts
    /// the order slots back at ordersPositions. The happy-customers power-up decides noAngryMode.
    /// </summary>
    void resetThing()
    {
        if (isOnRight)
        {
            transform.localScale = new Vector3(-scale,scale,scale);
        }
        for (int a = 0; a < ordersPositions.Length; a++)
        {
           orders[a].transform.position = ordersPositions[a].position;
        }
        timeOfCustomer = totalTime;
        rewardOfItems = 0;
        orderID.Clear();
        patienceBar.sprite = patienceBars[0];
        isTimeOut = false;
        isAngery = false;
        dishesServed = 0;
        noAngryMode = customerManager.table.powerUps.isHappyCustomers;
    }
    void Update()
    {
       
    }

    public void resetCustomer()
    {
        if (timerCoroutineOfCustomer != null)
        {
            StopCoroutine(timerCoroutineOfCustomer);
        }
        resetThing();
        // Only a customer that is out on the floor is walked off.
        if (isSent)
        { 
            quitCustomer();
        }
    }

    public void giveCupCakeToCustomer(GameObject cupCake)
    {
        SoundManager._instance.sparckleSound(1f);
        // The cupcake flies to the customer for 0.3 s and is destroyed before patience is
        // refreshed.
        cupCake.transform.DOMove(transform.position,0.3f).OnComplete(delegate
        {
            Destroy(cupCake);
            refreshCustomer();
        });

    }
    public void refreshCustomer()
    {
        if (timerCoroutineOfCustomer != null)
        {
            StopCoroutine(timerCoroutineOfCustomer);
        }
        // Passing false stops the running fill tweens where they are, and the bar then refills to
        // 1 over 0.2 s.
        DOTween.Kill(patienceBar,false);
        patienceBar.DOFillAmount(1f,0.2f).OnComplete(delegate
        {
            if (isAngery && bodySprites.Length > 0)
            {
                body.transform.GetChild(1).GetComponent<Image>().sprite = bodySprites[0];
            }
            patienceBar.sprite = patienceBars[0];
            isAngery = false;
            if (targetedNumber == 2)
            {
                targetedImage.enabled = true;
            }
            // Patience restarts from the table's targetLCustomerTime rather than totalTime. The
            // coroutine is started only if the object is still active.
            timeOfCustomer = customerManager.table.targetLCustomerTime;
            if (transform.gameObject.activeSelf)
            {
                timerCoroutineOfCustomer = StartCoroutine(startTimerOfCustomer());
            }

        });
    }

    public void stopTimer()
    {
        // The patience tweens are killed only when a timer has been started.
        if(timerCoroutineOfCustomer!=null)
        {
            StopCoroutine(timerCoroutineOfCustomer);
            DOTween.Kill(patienceBar, false);
        }
    }
    void checkIfIsAutoServe()
    {
        if(isAutoServeOn)
        {
            customerManager.serveReadyItems();
        }
    }
    public void autoServePowerUpisActive()
    {
        // resetThing leaves this flag untouched, so it stays on for later customers.
        isAutoServeOn = true;
    }
}
