using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
/// <summary>
/// This class is responsible for managing the level, it uses many managers in it to manage the level.
/// This class send customer, assign items to the stove, assign cookingItems to the plate, server items, trash the item, call coins and gems etc.
/// This class is acting as a controller to other managers.
/// </summary>
public class Table : MonoBehaviour
{
    //List of order ids assign to the customer
    [Header("Other Variables")]
    private List<string> idsOfOrders;

    public int serveDishes, thumbsUp, currentCoins;
    public int totalCustomersOfLevel;//total customers to send
    public int customerCounter;// now counter 
    public int customersInOut;// one counter of sending and one counter of when they go out of the screen, thease two counters are used to check that all the customers go out of screen

    [Header("Target Things")]
    public int levelNumber; //number of current level
    public int tutorialLevel;//number of level in which tutorial will be played
    public int[] unlockItemTutorialLevels;//numbers of levels in which new item will be opened first time
    public int subLevelNumber; //current sub level
    public int targetLTime; //current target time
    public int targetLDishes; //current target dishes
    public int targetLThumbsUp; //current target thumbsup
    public int targetLCoins; // current target coins
    public int targetLKeys;// current targetKeys
    public int targetLCustomerTime;
    public int sideTarget; // current sidetarget
    public int warningNumber; // warning time or customers
    public int gpNumber; // number of gameplay bars
    private int[] unlockItemNumber; // numbers of items which are unlocking in this level
    private int unlockItemCounter;
    public int currentTask; 

    public bool isTimeOut;//true if time out
    public bool isGameCompleted;// Bool for game complition
    public bool isUnlockItemTutorial;
    private bool isFirstLevelTutorial, isFourCustomersSent, isSucceeded,doubleCoinsOn;
    private bool sideTargetStatus;

    [Header("Managers")]
    public PlateManager plateManager; 
    public StoveManager stoveManager;
    public CustomerManager customerManager;
    public ItemManager itemManager;
    public ReadyToServeItemHolderManager readyToServeItemHolderManager;
    public UiMAnager uiManager;
    public MakerManager makerManager;
    public Dustbin dustbin;

    [Header("GameObjects")]
    public GameObject AnimationButton;
    public GameObject[] unlockItemsbyLevel;

    [Header("Other Scripts")]
    public PowerUp powerUps;

    // PlayGame funcation is the main function of this class to play the game it assign all the targetes to the UI icons as well
    private void Start()
    {
        playGame();
    }
    public void playGame()
    {
        isGameCompleted = false;
        levelNumber = GameEconomy.instance.levelNumber;
        subLevelNumber = GameEconomy.instance.subLevelNumber;
        targetLTime = GameEconomy.instance.targetTime;
        targetLDishes = GameEconomy.instance.targetDishes;
        targetLThumbsUp = GameEconomy.instance.targetThumbsUp;
        targetLCoins = GameEconomy.instance.targetCoins;
        targetLKeys = GameEconomy.instance.targetKeys;
        gpNumber = GameEconomy.instance.gpNumber;
        targetLCustomerTime = GameEconomy.instance.targetCustomerTime;
        totalCustomersOfLevel = GameEconomy.instance.totalCustomerOfLevel;
        sideTarget = GameEconomy.instance.sideTarget;
        SoundManager._instance.changeTrack(SoundManager._instance.gamePlayMusic[gpNumber]);
        // Copies this level's unlock indexes, marks each item unlocked in PlayerPrefs under its
        // GameObject name, and shows it. Each index must be valid in unlockItemsbyLevel.
        unlockItemNumber = new int[GameEconomy.instance.unlockItemNumbers.Length];
        for (int i = 0; i < unlockItemNumber.Length; i++)
        {
            unlockItemNumber[i] = GameEconomy.instance.unlockItemNumbers[i];
            PlayerPrefs.SetInt(GameConstants.unlockItemsStatus + (unlockItemsbyLevel[unlockItemNumber[i]].name), 1);
            unlockItemsbyLevel[unlockItemNumber[i]].SetActive(true);
        }
        customerManager.setTotalTimeOfCustomer(targetLCustomerTime); // total targeted time
        // Only one main target is used, checked in the order coins, dishes, thumbs up. currentTask
        // keeps the result for the completion check and bar updates.
        if (targetLCoins > 0)
        {
            currentTask = 0;
            uiManager.setTotalTarget(currentTask, targetLCoins,sideTarget);
        }
        else if (targetLDishes > 0)
        {
            currentTask = 1;
            uiManager.setTotalTarget(currentTask, targetLDishes, sideTarget);
        }
        else if (targetLThumbsUp > 0)
        {
            currentTask = 2;
            uiManager.setTotalTarget(currentTask, targetLThumbsUp, sideTarget);
        }
        // A time target shows a clock. Without one, the warning shows the customer count instead.
        if (targetLTime > 0)
        {
            warningNumber = 0;
            uiManager.setTargetIconAndTextForCustomerOrTime(warningNumber, targetLTime);
        }
        else
        {
            warningNumber = 1;
            uiManager.setTargetIconAndTextForCustomerOrTime(warningNumber, totalCustomersOfLevel);
        }
        // setting current levels assets
        for (int i = 0; i < unlockItemTutorialLevels.Length; i++)
        {
            if (unlockItemTutorialLevels[i] == levelNumber)
            {
                isUnlockItemTutorial = true;
                break;
            }
        }
        // An unlock-item tutorial takes priority over the first-level tutorial. Both send one
        // customer after 3 seconds instead of the four-customer schedule.
        if (isUnlockItemTutorial)
        {
            StartCoroutine(startTutorial());
        }
        else
        {
            if (levelNumber == tutorialLevel && subLevelNumber == 0)
            {
                isFirstLevelTutorial = true;
                StartCoroutine(startTutorial());
            }
            else
            {
                startSendCustomers();
            }
        }
        // The ad button animation runs only while ads have not been removed.
        if (PlayerPrefs.GetInt(GameConstants.isRemoveAds,0) == 0)
        {
            AnimationButton.SetActive(true);
            StartCoroutine(playAdAnimation());
        }
        doOffClicksOfObjectsForTutorial();
        powerUps.activeAnyPowerUpAvailable();
       
        UpgradeAllItems();
    }
    //----------------------------------------------------------------------------
    IEnumerator startTutorial()
    {
        yield return new WaitForSeconds(3f);
        commonThingsOnCustomerSend();
    }

    //Start send customer with normal funcationality
    public void startSendCustomers()
    {
        StartCoroutine(startSendingCustomer());
    }

    /// <summary>
    /// Turns tutorial objects clickable again, then sends four customers 3, 8, 15 and 24 seconds
    /// after the start, with gaps of 5, 7 and 9 seconds. Every later customer is sent by
    /// sendNextCustomer.
    /// </summary>
    IEnumerator startSendingCustomer()
    {
        for (int i = 0; i < Tutorial.instance.objectsForTutorial.Length; i++)
        {
            Tutorial.instance.objectsForTutorial[i].GetComponent<Image>().raycastTarget = true;
        }
        yield return new WaitForSeconds(3f);
        // Set before the first send so commonThingsOnCustomerSend takes the plain send branch and
        // does not restart this coroutine.
        isFourCustomersSent = true;
        if (targetLTime > 0)
        {
            uiManager.runClock();
        }
        commonThingsOnCustomerSend();
        yield return new WaitForSeconds(5f);
        commonThingsOnCustomerSend();
        yield return new WaitForSeconds(7f);
        commonThingsOnCustomerSend();
        yield return new WaitForSeconds(9f);
        commonThingsOnCustomerSend();
    }
    //Function called in PlayGame function to upgrade all items during start of game
    public virtual void UpgradeAllItems()
    {
        stoveManager.upgradeStoves();
        itemManager.upgradeItems();
        plateManager.upgradePlates();
        readyToServeItemHolderManager.upgradeHolders();
        makerManager.upgradeMakers();
    }
    //Utility funciton that sends directly plateClicked to customerManager. PlateManager adds elements in the plate and send the function to the Table ----------- customerManager.ClickedOnItem
    public void clickedOnItemForServing(GameObject plateClicked)
    {
        customerManager.clickedOnItem(plateClicked);
    }
    //Utility funciton that send ready to served item to ReadyToServeItemHolderManager
    public virtual void sendReadyToServeItemOnPosition(GameObject readyToServeItem)
    {
        readyToServeItemHolderManager.sendReadyToServeItemOnPosition(readyToServeItem);
    }
    //Utility funciton that sends directly item clone to stoveManager
    public virtual void assignMeatToStove(GameObject item)
    {
        stoveManager.placeItemOnStove(item);
    }
    //Utility funciton that places cooking item if it is in instant mode or else call placeMeatInPLate from stoveManager when item is cooked with stove
    public virtual void placeMeatInPLate(GameObject item)
    {
        plateManager.placeCookingItemInPlate(item);
    }
    //Utility funciton that gets the number of waiting customer to place CupCake on customer
    public virtual int isAnyCustomerWaiting()
    {
        return customerManager.isAnyCustomerWaiting();
    }
    // sends the CupCakeClone to giveCupCakeToCustomer() with cloned cupcake and waiting customers number
    public virtual void giveCupCakeToCustomer(GameObject cupCakeClone, int waitingCustomerNumber)
    {
        customerManager.giveCupCakeToCustomer(cupCakeClone, waitingCustomerNumber);
    }
    //sends item to Dustbin to trash the item
    public virtual void trashItem(GameObject item)
    {
        dustbin.trashItem(item);
    }
    public void placeItemsInPlate(GameObject item)
    {
        plateManager.adAdOn(item);
    }
    public virtual void sendNextCustomer()
    {
        // After time out or a met side target, no further customers are sent.
        if (!isTimeOut && !sideTargetStatus)
        {
            // customersInOut counts customers that have finished. With 5 customers the level ends
            // when this reaches 5, not when the fifth one is sent.
            customersInOut++;
            commonThingsOnCustomerSend();
        }
    }
    //Function to send the order and pick it from the list
    public void prePareOrder()
    {
        if (customerCounter <= GameEconomy.instance.levelDataList.Count)
        {
            // customerCounter is 1-based here because sendCutomer increments it before calling, so
            // customer n takes levelDataList[n - 1]. When the counter passes the list size,
            // idsOfOrders keeps the previous customer's order.
            idsOfOrders = GameEconomy.instance.levelDataList[customerCounter - 1];
        }
    }
    // cucumbers funciton to place cucumber in the cucumber plate
    public void placeCucumberInCucumberPlate(GameObject cucumber)
    {
        plateManager.placeCucumberInCucumberPlate(cucumber);
    }
    //Other Funcatiions ---------------Mechanic Funcs-----------------------
    //places cucumber in plate
    public void placeCucumberInPlate(GameObject cucumber)
    {
        plateManager.placeCucumberInPlate(cucumber);
    }
    //Mechanic funciton to console the customer in Four sending which must be shown fisrt and serve the customer after then
    void commonThingsOnCustomerSend()
    {
        // The first customers of a level (one per unlocked item, capped by the first order list's
        // size) are sent one at a time, each after the previous step. Once they are used up, the
        // normal schedule starts unless it already ran or this is the first-level tutorial.
        if (unlockItemCounter < unlockItemNumber.Length && unlockItemCounter < GameEconomy.instance.levelDataList[0].Count)
        {
            unlockItemCounter++;
            sendCutomer();
        }
        else if (!isFourCustomersSent && !isFirstLevelTutorial)
        {
            isUnlockItemTutorial = false;
            startSendCustomers();
        }
        else
        {
            sendCutomer();
        }
    }
    void sendCutomer()
    {
        // The counter still grows past totalCustomersOfLevel, so later calls send nobody but still
        // schedule the completion check.
        customerCounter++;// incrementing the counter only if customer is sent
        if (customerCounter <= totalCustomersOfLevel)
        {
            uiManager.descreaseCustomerCounter();
            prePareOrder(); // preparing order
            customerManager.sendCustomerWithOrder(idsOfOrders, currentTask); // sending customer
        }
        // Every send schedules a check two seconds later. The level ends only once customersInOut
        // reaches the total or time is out, and isGameCompleted keeps the result from being
        // decided twice.
        StartCoroutine(commonThingsOnGameComplete(2));

    }
    IEnumerator commonThingsOnGameComplete(int time)
    {
        yield return new WaitForSeconds(time);
        // Time out ends the level even if customers are still on screen.
        if (totalCustomersOfLevel <= customersInOut || isTimeOut)// total customers out of screen
        {
            if (!isGameCompleted)
            {
                uiManager.stopTimer();
                commonThingsOnGameComplete(); // calling function

            }
        }
    }
    // Called at the time of completion of level
    public virtual void commonThingsOnGameComplete()
    {
        showGems();
        showCoins();
        uiManager.disableTopUI();
       uiManager.stopTimer();
        Tutorial.instance.offTutorial();
        uiManager.isWarningDialogueClicked = false;
        // The target is compared only once. After this, isGameCompleted blocks repeat results from
        // the timers still pending.
        if (!isGameCompleted)
        {
            switch (currentTask)
            {
                case 0:
                    if (targetLCoins <= currentCoins)
                    {
                        levelCompleted();

                    }
                    else
                    {
                        doLevelFailOrShowWarningdialogue();
                    }
                    break;
                case 1:
                    if (targetLDishes <= serveDishes)
                    {
                        levelCompleted();
                    }
                    else
                    {
                        doLevelFailOrShowWarningdialogue();
                    }
                    break;
                case 2:
                    if (targetLThumbsUp <= thumbsUp)
                    {
                        levelCompleted();
                    }
                    else
                    {
                        doLevelFailOrShowWarningdialogue();
                    }
                    break;

            }
            powerUps.resetPowerUps();
            isGameCompleted = true;
            customerManager.resetCustomer();
        }

    }
    //Place item on instant ice cream maker
    public void placeItemInIceCream(GameObject item)
    {
        readyToServeItemHolderManager.placeItemInIceCream(item);
    }
    // place Pie on Table
    public void placeItemInPie(GameObject item)
    {
        readyToServeItemHolderManager.placeItemInPie(item);
    }
    void doLevelFailOrShowWarningdialogue()
    {
        // Without a met side target, a missed goal gives a warning dialogue first. With one, the
        // level fails at once.
        if (!sideTargetStatus)
        {
            uiManager.showWarningDialogue();
        }
        else
        {
            uiManager.failLevel();
        }
    }
    // Call this function in gameComplete UI after half a sec
    public virtual void glassFilled()
    {
    }
    // Send notification when time is end
    public void timeEndOfLevel()
    {
        // Waits five seconds after time runs out so leaving customers can finish before the
        // result.
        isTimeOut = true;
        customerManager.resetCustomer();
        StartCoroutine(doGameComplete());
    }
    IEnumerator doGameComplete()
    {
        yield return new WaitForSeconds(5f);
        StartCoroutine(commonThingsOnGameComplete(0));
    }
    public virtual void setSideTargetStatus(int sideTargetNumber)
    {

        // A side target only counts while the level is running and not yet won. A match clears the
        // customers and fails the level four seconds later.
        if (!isGameCompleted)
        {
            if (!isSucceeded)
            {
                if (sideTargetNumber == sideTarget)
                {
                    sideTargetStatus = true;
                    customerManager.resetCustomer();
                    StartCoroutine(waitForCustomerGone());
                }
                else
                {
                    sideTargetStatus = false;
                }
            }
        }
    }
    IEnumerator waitForCustomerGone()
    {
        yield return new WaitForSeconds(4f);
        powerUps.resetPowerUps();
        uiManager.disableTopUI();
        uiManager.failLevel();
    }

   

    //Function to set the targeted number of dishes
    public virtual void getAndSetTargetesThing(int rewardOfItems, int dishesServed, bool isAngery)
    {
        // Double coins applies to the coin reward before it is added, so a reward of 10 gives 20.
        if(doubleCoinsOn)
        {
            rewardOfItems = 2 * rewardOfItems;
        }
        currentCoins += rewardOfItems;
        showCoins();
        showGems();
        if (currentTask == 0)
        {
            uiManager.updateTargetedBar(currentCoins);
        }
        else if (currentTask == 1)
        {
            // Dishes and thumbs up grow only while they are the active task. Coins always grow.
            serveDishes += dishesServed;
            uiManager.updateTargetedBar(serveDishes);
        }
        else if (currentTask == 2)
        {
            // A thumbs up is counted only when the customer is not angry.
            if (!isAngery)
            {
                thumbsUp++;
            }
            uiManager.updateTargetedBar(thumbsUp);
        }
    }

    #region PowerUps

    //Auto Serve Power Up is Active sets all Sides to false on hover and delegates the duties to other functions to serve the items
    public virtual void autoServePowerUpisActive()
    {
        plateManager.autoServePowerUpisActive();
        customerManager.autoServePowerUpisActive();
        serveReadyItems();
    }
    //Called while Auto Serve Power Up is Active , it server all the not ready item ,serves it to the customer
    public virtual void serveReadyItems()
    {
        plateManager.serveReadyItems();
    }

    public virtual void sendIDForTutorial(string id)
    {
        Tutorial.instance.sendIDForTutorial(id);
    }

    #endregion
    #region ChangingIcons
    // While this function is called  only icons changes for customer and Coins not functionality change
    //Shows the Changed Icon of Customer

    // This function is used so that childs of table who are responsible things regarding the UI does not connect with UiManager or MainManager Directly
    public virtual void showCoins()
    {
        uiManager.showCoins();
    }
    public virtual void showGems()
    {
        uiManager.showGems();
    }

    public virtual int adComboCoins(int coins)
    {
        return uiManager.adComboCoins(coins);
    }
    public int getComboCoins()
    {
        // The combo coins value is copied to both achievement counters before it is returned.
        AchievmentAndMissionHandler.instance.CUSTOMER_SATISFACTION=uiManager.getComboCoins();
        AchievmentAndMissionHandler.instance.REWARDED_CHEF = uiManager.getComboCoins();
        return uiManager.getComboCoins();

    }
    #endregion

    
  
    void doOffClicksOfObjectsForTutorial()
    {
        // For tutorial levels on sub level 0, or unlock tutorials, tutorial objects stop taking
        // clicks on the first play only. The PlayerPrefs flag is per level number.
        for (int k = 0; k < GameConstants.levelNumberForTutorial.Length; k++)
        {
            if ((levelNumber == (GameConstants.levelNumberForTutorial[k]) && subLevelNumber == 0) || isUnlockItemTutorial)
            {
                if (PlayerPrefs.GetInt(GameConstants.tutorialLevel1Status + levelNumber.ToString(), 0) == 0)
                {
                    PlayerPrefs.SetInt(GameConstants.tutorialLevel1Status + levelNumber.ToString(), 1);
                    for (int i = 0; i < Tutorial.instance.objectsForTutorial.Length; i++)
                    {
                        Tutorial.instance.objectsForTutorial[i].GetComponent<Image>().raycastTarget = false;
                    }
                }
            }
        }
    }
    void levelCompleted()
    {
        isSucceeded = true;
        // The combo bonus is added to the level coins when saving the total.
        GameEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME = currentCoins + uiManager.getComboCoins();
        // The rate dialogue replaces the complete screen on the sixth win since the last reset,
        // unless it has already been called. The counter then starts from 1.
        int counter = PlayerPrefs.GetInt(GameConstants.dialogueCounter, 0);
        if (counter == 5 && PlayerPrefs.GetInt("callRateDialogue", 0) == 0)
        {
            uiManager.callRateDialogue();
            counter = 0;

        }
        else {
            uiManager.completeLevel();
        }
        counter++;
        PlayerPrefs.SetInt(GameConstants.dialogueCounter, counter);
    }
    IEnumerator playAdAnimation()
    {
        // Every 15 seconds the animation stops for 5 seconds and then plays again. The loop ends
        // after the game is completed.
        while(true)
        {
            if(isGameCompleted)
            {
                break;
            }
            yield return new WaitForSeconds(10f);
            AnimationButton.GetComponent<Animation>().Stop();
            yield return new WaitForSeconds(5f);
            AnimationButton.GetComponent<Animation>().Play();
        }
    }

    /// <summary>
    /// 0 happy customers, 1 no burnt food, 2 instant cooking across stoves, items and makers, 3
    /// double coins.
    /// </summary>
    public void activePowerUp(int number)
    {
        switch(number)
        {
            case 0:
                customerManager.activeHappyCustomerPowerUp();
                break;
            case 1:
                stoveManager.noBurntPowerUp();
                break;
            case 2:
                stoveManager.activeInstantCooking();
                itemManager.instantCookPowerUp();
                itemManager.activeInstantCooking();
                makerManager.activeInstantMaking();
                break;
            case 3:
                doubleCoinsOn = true;
                break;

        }
    }
    public void resetBoosts()
    {
        powerUps.resetPowerUps();
    }
    public void changeScene(string sceneName)
    {
        uiManager.loadScene(sceneName);
    }
    public void clickOnAdButton()
    {
        SoundManager._instance.buttonSound(1f);
        ElneRexAds.Show_Interstatial();
    }
}
