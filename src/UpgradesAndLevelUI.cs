/*
 * Runs the level-select and upgrade screen: it opens and closes pop-up dialogues, shows upgrade
 * prices and the current level's goal, and passes purchases, scene loads and energy buying to
 * GameEconomy, LevelAndUpgradeManager and the energy handler. Most dialogues open by activating
 * their parent and themselves, then tweening their scale to 1.2 and back to 1 over 0.2 seconds
 * each way; closing plays the same bounce and hides them in the last callback. The upgrade flow
 * keeps state between calls: clickOnItemForUpgrade stores the chosen item, its price, the coin
 * total and okStatus, and the buy handlers read those later. In the same way, showTargetScreen
 * sets gamePlayNumber through commonDataOfTargetScreen, and the play and upgrade buttons depend on
 * it, so the target screen has to be shown before those buttons are used.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Class name   : UpgradesAndLevelUI
/// Descritption : This class will contain all level scene ui and authority work.
/// </summary>
/// 
public class UpgradesAndLevelUI : UI
{
    #region PUBLIC_VARIABLES
    [Header("Managers")]

    public LevelAndUpgradeManager levelAndUpgradeManager;


    [Header("GameObjects Upgrades Related")]

    public GameObject shopDialogue;
    public GameObject upgradeItemDialogue;
    public GameObject infoDialogue;
    public GameObject dialogueInformationPart;
    public GameObject quatityInformationPart;
    public GameObject advantageInformationPart;
    /// <summary>
    /// Holds the item last passed to clickOnItemForUpgrade; the buy handlers and upgradeClickedItem
    /// act on it, so it must be set before any of them runs.
    /// </summary>
    public GameObject upgradeItemForRequest;
    public GameObject outOfCurrencyDialogue;
    public GameObject missionAndAchievmentDialogue;
    public GameObject comingUpDialogue;
    /// <summary>
    /// Indexed by gameplay number in clickOnUpgradeButton, so it needs an entry for every gpNumber
    /// the economy can report.
    /// </summary>
    public GameObject[] upgradeWindows;



    [Header("GameObjects Levels Related")]

    public GameObject placeOfPlayButton;
    public GameObject playButton;
    public GameObject targetScreen;
    public GameObject noJobAvaiableDialogue;
    public GameObject upgradeButton;
    public GameObject captionForShowTarget;

    public GameObject getEnergyButton;



    [Header("UI Stuff Upgrade Related")]


    public Text[] textOfInformation;
    public Image[] quantityImageOfDialogue;
    public Image[] advatageImageOfDialogue;
    public Text nameOfUpgrade;
    public Text[] textQuantityOfDialogue;
    public Text[] textAdvantageOfDialogue;
    public Text infoDialogueText;


    [Header("UI Stuff Levels Related")]

    public Image targetImage;
    public Image timer;

    public Image sideTarget;


    /// <summary>
    /// One entry per sub-level; commonDataOfTargetScreen turns on the child image of entries 0
    /// through subLevelNumber.
    /// </summary>
    public Image[] levelCounterStars;

    public Image[] keysOnLevelTarget;

    public Image fillerOfLevelCounter;

    public Image coinsForShowOnBar;
    public Image gemsForShowOnBar;

    public Text textForCoins;
    public Text textForGems;

    public Sprite[] targetedIcons;

    public Sprite[] sideTargetImages;

    public Text textForLevelNumber;

    public Text targetText;

    public Text[] newEateryText;

    public Text notificationText;


    [Header("Other Variables")]

    public int totalCoins;
    /// <summary>
    /// Price of the clicked item, captured at click time and subtracted by clickOnBuyUpgradeButton.
    /// </summary>
    public int upgradeReqCoins;
    /// <summary>
    /// Purchase state read by clickOnBuyUpgradeButton: 1 means the captured coins cover the price,
    /// 2 means they do not. It starts at 0, and any value other than 1 opens the out-of-currency
    /// dialogue.
    /// </summary>
    public int okStatus;
    #endregion

    #region PRIVATE_VARIABLES
    [Header("Target Things")]
    private int levelNumber;
    private int subLevelNumber;
    private int targetLTime;
    private int targetLDishes;
    private int targetLThumbsUp;
    private int targetLCoins;

    private int sideTargetNumber;

    private int gamePlayNumber;
    /// <summary>
    /// One-shot flag that closeDialogueOfUpgradeDialogue checks after its animation. It is set just
    /// before the close call and cleared once used, so only that close also hides the parent.
    /// </summary>
    private bool shouldParentOff;

    #endregion
    

    #region PUBLIC_METHODS
    public int worldNumber;

    /// <summary>
    /// Kept in fields and concatenated at 823. If no coin, dish or thumbs-up target is positive,
    /// the text from the previous call stays; before the first call it is null, which C#
    /// concatenates as an empty string.
    /// </summary>
    private string targetTextForNotification;
    private string timerTextForNotification;
    
    #endregion
    #region PRIVATE_METHODS

    private void Start()
    {
        // Shows the coming-up dialogue only once when the stored level number is 80. A PlayerPrefs
        // flag records the showing so later Start calls skip it.
        if(GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) == 80  && PlayerPrefs.GetInt("ISComingDialogueShown_80",0) == 0)
        {
            PlayerPrefs.SetInt("ISComingDialogueShown_80",1);
            SoundManager._instance.popUpSound(1);
            comingUpDialogue.transform.parent.gameObject.SetActive(true);
            comingUpDialogue.SetActive(true);
            comingUpDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
            {
                comingUpDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f);
            });
        }
    }
    /// <summary>
    /// Method name : clickOnItemForUpgrade
    /// Description : This method will tell user about upgradation of started service , what changer will come.
    /// Parameters  : None
    /// </summary>
    public void clickOnItemForUpgrade(GameObject upgradedItem)
    {
        // Caches the item so the buy buttons, which take no arguments, can act on it later.
        upgradeItemForRequest = upgradedItem;
        nameOfUpgrade.text = upgradeItemForRequest.GetComponent<UpgradeItems>().nameOfItem;
        // Locked items get the unlock-level message instead of the price dialogue, and okStatus
        // and the cached price are left as they were.
        if (upgradeItemForRequest.GetComponent<UpgradeItems>().isUnlocked)
        {
            totalCoins = GameEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME;
            upgradeReqCoins = upgradeItemForRequest.GetComponent<UpgradeItems>().priceOfUpgrade;
            // Example: price 500 and 300 coins fails this check. The else branch colours the price
            // red, fills "500", "300" and "/300" into the text slots, shows the extra information
            // part and sets okStatus to 2.
            if (upgradeReqCoins <= totalCoins)
            {
                
                textOfInformation[0].color = Color.black;
                textOfInformation[0].text = upgradeReqCoins.ToString();
                // In this branch, commonInformationForUpgradedItem runs after the price text is
                // set, and dialogueInformationPart is not turned on.
                commonInformationForUpgradedItem();
                okStatus = 1;
            }
            else
            {
                commonInformationForUpgradedItem();
                textOfInformation[0].color = Color.red;
                textOfInformation[0].text = upgradeReqCoins.ToString();
                textOfInformation[1].text = totalCoins.ToString();
                textOfInformation[2].text = upgradeItemForRequest.GetComponent<UpgradeItems>().requiredGems.ToString();
                textOfInformation[0].color = Color.red;
                textOfInformation[3].text = upgradeReqCoins.ToString();
                textOfInformation[4].text = "/" + totalCoins.ToString();
                textOfInformation[5].text = totalCoins.ToString();
                textOfInformation[6].text = upgradeItemForRequest.GetComponent<UpgradeItems>().requiredGems.ToString();
                // Only the unaffordable case shows this part; closeDialogueOfUpgradeDialogue hides
                // it again.
                dialogueInformationPart.SetActive(true);
                okStatus = 2;
            }
            upgradeItemDialogue.transform.parent.gameObject.SetActive(true);
            upgradeItemDialogue.SetActive(true);

            upgradeItemDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
            {
                upgradeItemDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f);
            });
        }
        else
        {
            infoDialogueText.text = "Unlocks at Level " + upgradeItemForRequest.GetComponent<UpgradeItems>().unlockLevelNumber;
            infoDialogue.transform.parent.gameObject.SetActive(true);
            infoDialogue.SetActive(true);

            infoDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
            {
                infoDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f);
            });
        }

        
    }


    /// <summary>
    /// Refreshes the achievements before the bounce, so the dialogue opens with current data.
    /// </summary>
    public void clickOnAchievmentButton()
    {
        SoundManager._instance.buttonSound(1f);
        SoundManager._instance.popUpSound(1f);
        missionAndAchievmentDialogue.transform.parent.gameObject.SetActive(true);
        missionAndAchievmentDialogue.SetActive(true);
        missionAndAchievmentDialogue.GetComponent<AchievmentAndMissionManager>().updateAchievments();
        missionAndAchievmentDialogue.transform.DOScale(new Vector3(1.1f, 1.1f, 1.1f), 0.3f).OnComplete(() =>
        {
            missionAndAchievmentDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.3f);
        });
    }

    public void clickOnComingUpBoard()
    {
        // Opens only when the stored level number is exactly 40; at any other level a click on the
        // board does nothing.
        if(GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) == 40)
        {
            SoundManager._instance.buttonSound(1);
            SoundManager._instance.popUpSound(1);
            comingUpDialogue.transform.parent.gameObject.SetActive(true);
            comingUpDialogue.SetActive(true);
            comingUpDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
            {
                comingUpDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f);
            });
        }
    }
    /// <summary>
    /// Shared close routine for the upgrade dialogues. It bounces, then in the final callback hides
    /// the dialogue and the three information parts, so the next item opens with only the parts it
    /// turns on. shouldParentOff is read inside that callback, about 0.4 seconds after the call,
    /// and not when the method is called.
    /// </summary>
    private void closeDialogueOfUpgradeDialogue(GameObject dialogue)
    {
        SoundManager._instance.buttonSound(1f);
        SoundManager._instance.popDownSound(1f);
        dialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
        {
            dialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f).OnComplete(() =>
            {
                // The flag is consumed here, so a later close without setting it keeps the parent
                // active.
                if (shouldParentOff)
                {
                    shouldParentOff = false;
                    dialogue.transform.parent.gameObject.SetActive(false);
                }
                dialogue.SetActive(false);
                advantageInformationPart.SetActive(false);
                quatityInformationPart.SetActive(false);
                dialogueInformationPart.SetActive(false);
            });
        });
    }


    /// <summary>
    /// Method name : clickOnCrossButtonOfUpgradeDialogue
    /// Description : This method will off the upgradation dialogue 
    /// Parameters  : None
    /// </summary>

    public void clickOnCrossButtonOfUpgradeDialogue()
    {
        shouldParentOff = true;
        closeDialogueOfUpgradeDialogue(upgradeItemDialogue);
    }

    /// <summary>
    /// Method name : clickOnBuyUpgradeButton
    /// Description : This method will let the user to upgrade acording to his/her coins if posssible
    /// Parameters  : None
    /// </summary>
    public void clickOnBuyUpgradeButton()
    {
        // Uses the okStatus and price captured by the last clickOnItemForUpgrade and does not
        // check the live coin total again.
        if (okStatus == 1)
        {
            
            shouldParentOff = true;
            SoundManager._instance.upgradeItemSound(1f);
            GameEconomy.instance.SUBTRACT_TOTAL_COINS_OF_GAME(upgradeReqCoins);
            // The coins are subtracted first, so showCoins shows the new total.
            showCoins();
            upgradeClickedItem();
        }
        else
        {
            // shouldParentOff is not set on this path, so closing the upgrade dialogue below
            // leaves its parent active while the out-of-currency dialogue opens.
            outOfCurrencyDialogue.transform.parent.gameObject.SetActive(true);
            outOfCurrencyDialogue.SetActive(true);

            outOfCurrencyDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
            {
                outOfCurrencyDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f);
            });
        }
        // Runs in both branches, so the upgrade dialogue always closes after a buy attempt.
        closeDialogueOfUpgradeDialogue(upgradeItemDialogue);
    }


    /// <summary>
    /// Method name : clickOnBuyUpgradeFromOutOfCurrencyButton
    /// Description : This method will help to buy from out of cuurrency Ui (it might be a shop)
    /// Parameters  : None
    /// </summary>
    public void clickOnBuyUpgradeFromOutOfCurrencyButton()
    {
        
		// The out-of-currency dialogue is closed before the gem check, so it closes whether or not
		// the purchase goes through.
		shouldParentOff = true;
		closeDialogueOfUpgradeDialogue(outOfCurrencyDialogue);
        int gems = GameEconomy.instance.SET_GET_TOTAL_GEMS_OF_GAME;
        // Compares the live gem total with the item's gem price. If it is enough, the coins
        // captured at click time (totalCoins) are subtracted together with the gems; otherwise the
        // shop opens.
        if (gems >= upgradeItemForRequest.GetComponent<UpgradeItems>().requiredGems)
        {
            SoundManager._instance.upgradeItemSound(1f);
            GameEconomy.instance.SUBTRACT_TOTAL_COINS_OF_GAME(totalCoins);
            GameEconomy.instance.SUBTRACT_TOTAL_GEMS_OF_GAME(upgradeItemForRequest.GetComponent<UpgradeItems>().requiredGems);
            showCoins();
            showGems();
            upgradeClickedItem();
        }
        else
        {
            openShopDialogue();
        }
    }


    /// <summary>
    /// Method name : offButtonOfRemoveAds
    /// Description : This method will help the user to on/off remove ads button
    /// Parameters  : None
    /// </summary>
    public void offButtonOfRemoveAds()
    {
        shopDialogue.GetComponent<Shop>().offButtonOfRemoveAds();
    }
    private void upgradeClickedItem()
    {
        // Hides the last child of the item's first child, then hands the upgrade to the item
        // component.
        upgradeItemForRequest.transform.GetChild(0).GetChild(upgradeItemForRequest.transform.GetChild(0).childCount-1).gameObject.SetActive(false);
        upgradeItemForRequest.GetComponent<UpgradeItems>().upgradeClickedItem();
    }
    /// <summary>
    /// Method name : openShopDialogue
    /// Description : This method will open the shop 
    /// Parameters  : None
    /// </summary>
    public void openShopDialogue()
    {
        SoundManager._instance.buttonSound(1f);
        SoundManager._instance.popDownSound(1f);
        shopDialogue.transform.parent.gameObject.SetActive(true);
        shopDialogue.SetActive(true);

        shopDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
        {
            shopDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f);
        });
    }
    /// <summary>
    /// Method name : commonInformationForUpgradedItem
    /// Description : This method will contains the common information about the upgrading item
    /// Parameters  : None
    /// </summary>
    public void commonInformationForUpgradedItem()
    {

        // When the item has quantity images, the first two entries are read, so a non-empty array
        // needs at least two sprites.
        if (upgradeItemForRequest.GetComponent<UpgradeItems>().quantityImage.Length > 0)
        {
            quatityInformationPart.SetActive(true);
            quantityImageOfDialogue[0].sprite = upgradeItemForRequest.GetComponent<UpgradeItems>().quantityImage[0];
            quantityImageOfDialogue[1].sprite = upgradeItemForRequest.GetComponent<UpgradeItems>().quantityImage[1];
            textQuantityOfDialogue[0].text = upgradeItemForRequest.GetComponent<UpgradeItems>().quantityFrom.ToString();
            textQuantityOfDialogue[1].text = upgradeItemForRequest.GetComponent<UpgradeItems>().quantityTo.ToString();
        }


        // Same two-entry rule as above, for the advantage images and values.
        if (upgradeItemForRequest.GetComponent<UpgradeItems>().advantageImage.Length > 0)
        {
            advantageInformationPart.SetActive(true);

            advatageImageOfDialogue[0].sprite = upgradeItemForRequest.GetComponent<UpgradeItems>().advantageImage[0];
            advatageImageOfDialogue[1].sprite = upgradeItemForRequest.GetComponent<UpgradeItems>().advantageImage[1];
            textAdvantageOfDialogue[0].text = upgradeItemForRequest.GetComponent<UpgradeItems>().advantageFrom.ToString();
            textAdvantageOfDialogue[1].text = upgradeItemForRequest.GetComponent<UpgradeItems>().advantageTo.ToString();

        }
    }

    /// <summary>
    /// Method name : clickOnContineuButton
    /// Description : This method will continue the level scene by hiding the upgradation UI
    /// Parameters  : None
    /// </summary>
    public void clickOnContineuButton()
    {
        SoundManager._instance.buttonSound(1f);
        SoundManager._instance.popDownSound(1f);
        // Hides this screen and every upgrade window, but not the windows' parents.
        gameObject.SetActive(false);
        for(int i=0;i< upgradeWindows.Length;i++)
        {
            upgradeWindows[i].SetActive(false);
        }
    }


    /// <summary>
    /// Method name : ShowWhyLevelCantOpen
    /// Description : This method will show the info dialogue if the level is locked
    /// Parameters  : requiredKeys:Int,isLevel:Bool
    /// </summary>
    public void ShowWhyLevelCantOpen(int requiredKeys,bool isLevel)
    {
        // Picks the wording for a locked level or a locked world. The current key count comes from
        // PlayerPrefs and is 0 when it was never stored.
        if (isLevel)
        {
            infoDialogueText.text = "You need " + requiredKeys.ToString() + " keys to play this level, You've " + PlayerPrefs.GetInt(GameConstants.keyValue, 0).ToString() + " keys, Play the previous levels to find the remaining keys!!!";
        }
        else
        {
            infoDialogueText.text = "You need " + requiredKeys.ToString() + " keys to open new World, You've " + PlayerPrefs.GetInt(GameConstants.keyValue, 0).ToString() + " keys, Play the previous levels to find the remaining keys!!!";
        }
        showInformationDialogue();
    }

    public void ShowWhyLevelCantOpenAssetBundle()
    {
        infoDialogueText.text = "Asset Downloading Required";
        showInformationDialogue();
    }

    /// <summary>
    /// Shared opener for the info dialogue, which the key, asset and energy messages all reuse.
    /// </summary>
    private void showInformationDialogue()
    {
        SoundManager._instance.popUpSound(1f);
        infoDialogue.transform.parent.gameObject.SetActive(true);
        infoDialogue.SetActive(true);

        infoDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
        {
            infoDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f);
        });
    }



    public void updateKeys()
    {
        // Writes the same stored key count into every text in newEateryText.
        for (int i = 0; i < newEateryText.Length; i++)
        {
            newEateryText[i].text = PlayerPrefs.GetInt(GameConstants.keyValue, 0).ToString();
        }
    }

    
    public void showEnergyLowMsg()
    {
        
        infoDialogueText.text = "You don't have enough energy to play this level, Get some energy!!!";
        // The energy button is turned on only for this message; clickOnGetEnergyButton turns it
        // off again.
        getEnergyButton.SetActive(true);
        showInformationDialogue();
    }


    /// <summary>
    /// Method name : clickOnGetEnergyButton
    /// Description : This method will close the info dialogue and open the buy energy dialogue
    /// Parameters  : None
    /// </summary>
    public void clickOnGetEnergyButton()
    {
        SoundManager._instance.buttonSound(1f);
        SoundManager._instance.popUpSound(1f);

        // Hiding the button first keeps it from showing the next time the info dialogue is reused
        // for another message.
        getEnergyButton.SetActive(false);

        infoDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
        {
            // Only the dialogue is hidden, not its parent, and the buy-energy dialogue opens after
            // the bounce ends.
            infoDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f).OnComplete(() =>
            {
                infoDialogue.SetActive(false);
                levelAndUpgradeManager.energyHandler.clickOnBuyEnergyDialogue();
            });
        });
    }

   
    /// <summary>
    /// Method name : showTargetScreen
    /// Description : This method will show the target screen 
    /// Parameters  : None
    /// </summary>
    public void showTargetScreen()
    {
        // Fills gamePlayNumber and the goal widgets before the screen becomes visible.
        commonDataOfTargetScreen();
        targetScreen.transform.parent.gameObject.SetActive(true);
        targetScreen.SetActive(true);
        targetScreen.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
        {
            targetScreen.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f);
        });
    }

    /// <summary>
    /// Method name : hideTargetScreen
    /// Description : This method will hide the target screen 
    /// Parameters  : None
    /// </summary>
    public void hideTargetScreen()
    {
        // The scale is restored and the screen deactivated in the same callback, so it vanishes
        // after the first half of the bounce; its parent stays active.
        targetScreen.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
        {
            targetScreen.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f);
            targetScreen.SetActive(false);
        });
    }

    /// <summary>
    /// Method name : clickOnPlayButtonOfTargetScreen
    /// Description : This method will click on play Button
    /// Parameters  : None
    /// </summary>
    public void clickOnPlayButtonOfTargetScreen()
    {
        // gamePlayNumber comes from the last commonDataOfTargetScreen. For example, gpNumber 1
        // loads scene 3.
        levelAndUpgradeManager.upgradeAllITemStatus();
        SoundManager._instance.buttonSound(1);
        levelAndUpgradeManager.loadScene(gamePlayNumber + 2);
    }
   

    /// <summary>
    /// Method name : showNoJobAvailableDialogue
    /// Description : This method will show noJobAvailableWindow
    /// Parameters  : None
    /// </summary>
    public void showNoJobAvailableDialogue()
    {
        SoundManager._instance.buttonSound(1f);
        SoundManager._instance.popUpSound(1f);
        noJobAvaiableDialogue.transform.parent.gameObject.SetActive(true);
        noJobAvaiableDialogue.SetActive(true);
        noJobAvaiableDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
        {
            noJobAvaiableDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f);
        });

    }

    /// <summary>
    /// Method name : clickOnCrossButtonOfDialogue
    /// Description : This method will be called for closing the passed dialogue
    /// Parameters  : GameObject
    /// </summary>
    public void clickOnCrossButtonOfDialogue(GameObject dialogue)
    {
        // Generic close used by several dialogues. Along with the dialogue, it also hides the
        // target caption and the dialogue's parent.
        SoundManager._instance.buttonSound(1);
        SoundManager._instance.popDownSound(1);
        dialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
        {
            dialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f).OnComplete(()=>
            {
                captionForShowTarget.SetActive(false);
                dialogue.transform.parent.gameObject.SetActive(false);
                dialogue.SetActive(false);
            });
        });
    }

    /// <summary>
    /// Method name : clickOnOkbuttonOfFindJob
    /// Description : This method will be called for hiding noJobAvailable Dialogue
    /// Parameters  : None
    /// </summary>
    public void clickOnOkbuttonOfFindJob()
    {
        SoundManager._instance.buttonSound(1);
        SoundManager._instance.popUpSound(1);
        noJobAvaiableDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
        {
            noJobAvaiableDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f).OnComplete(() =>
            {
                noJobAvaiableDialogue.transform.parent.gameObject.SetActive(false);
                noJobAvaiableDialogue.SetActive(false);
            });
        });
    }

    /// <summary>
    /// Method name : openUpgradeWindow
    /// Description : This method will call when player click on the upgrade button 
    /// Parameters  : None
    /// </summary>
    public void openUpgradeWindow()
    {
        // Uses the gamePlayNumber stored by the last showTargetScreen.
        clickOnUpgradeButton(gamePlayNumber);
    }

    /// <summary>
    /// Method name : clickOnUpgradeButton
    /// Description : This method will call after openUpgradeWindow 
    /// Parameters  : gpNumber:Int
    /// </summary>
    public void clickOnUpgradeButton(int gpNumber)
    {
        Tutorial.instance.offTutorial();
        // Saving this flag stops the upgrade prompt at 810 from using its first condition on later
        // target screens.
        PlayerPrefs.SetInt(GameConstants.upgradeClickedToturial, 1);
        targetScreen.transform.parent.gameObject.SetActive(false);
        targetScreen.SetActive(false);
        SoundManager._instance.buttonSound(1);
        SoundManager._instance.popUpSound(1);
        // Activates the parent, the window and its first child, and hides the target screen and
        // its parent above.
        upgradeWindows[gpNumber].transform.parent.gameObject.SetActive(true);
        upgradeWindows[gpNumber].SetActive(true);
        upgradeWindows[gpNumber].transform.GetChild(0).gameObject.SetActive(true);
    }

    /// <summary>
    /// Method name : clickOnShowTargetContent
    /// Description : This method will call when player try to see the content on on hower target
    /// Parameters  : None
    /// </summary>
    public void clickOnShowTargetContent()
    {
        SoundManager._instance.buttonSound(1f);
        captionForShowTarget.SetActive(true);
    }

    /// <summary>
    /// Method name : commonDataOfTargetScreen
    /// Description : This method will get the goal of level and show
    /// Parameters  : None
    /// </summary>
    private void commonDataOfTargetScreen()
    {
        // Copies the current level goal from GameEconomy into fields, so later button handlers use
        // the values from this moment.
        levelAndUpgradeManager.updateBoosts();
        levelNumber = GameEconomy.instance.levelNumber;
        subLevelNumber = GameEconomy.instance.subLevelNumber;
        targetLTime = GameEconomy.instance.targetTime;
        targetLDishes = GameEconomy.instance.targetDishes;
        targetLThumbsUp = GameEconomy.instance.targetThumbsUp;
        targetLCoins = GameEconomy.instance.targetCoins;
        sideTargetNumber = GameEconomy.instance.sideTarget;
        gamePlayNumber = GameEconomy.instance.gpNumber;
        // Passes the level as text such as "3-2", because subLevelNumber is zero-based and shown
        // plus one.
        levelAndUpgradeManager.showRecomendBoost(levelNumber + "-" + (subLevelNumber + 1));
        // Turns all star children off, then turns on indices 0 through subLevelNumber. For
        // example, subLevelNumber 1 lights stars 0 and 1.
        for (int i = 0; i < levelCounterStars.Length; i++)
        {
            levelCounterStars[i].transform.GetChild(0).GetComponent<Image>().enabled = false;
        }

        for (int i = 0; i <= subLevelNumber; i++)
        {
            levelCounterStars[i].transform.GetChild(0).GetComponent<Image>().enabled = true;
        }
        for (int i = 0; i < keysOnLevelTarget.Length; i++)
        {
            // Only the key image whose index equals keyNumber is enabled; if keyNumber is outside
            // the array, none is shown.
            if (GameEconomy.instance.keyNumber == i)
            {
                keysOnLevelTarget[i].enabled = true;
            }
            else
            {
                keysOnLevelTarget[i].enabled = false;
            }
        }


        // Fills the bar in halves: sub-level 0 gives 0, 1 gives 0.5 and 2 gives 1.
        fillerOfLevelCounter.fillAmount = subLevelNumber / 2f;



        textForLevelNumber.text = "LEVEL " + levelNumber + " - " + (subLevelNumber + 1);
        // Index 0 of the side target means no side image, but it is still used as an index into
        // sideTargetText below.
        if (sideTargetNumber > 0)
        {
            sideTarget.sprite = sideTargetImages[sideTargetNumber];
            sideTarget.enabled = true;
        }
        else
        {
            sideTarget.enabled = false;
        }
        // Only one main target is shown, in the order coins, dishes, thumbs up; the first positive
        // value wins and picks targetedIcons 0, 1 or 2.
        if (targetLCoins > 0)
        {
            targetTextForNotification = "Earn " + targetLCoins + " coins";
            targetImage.sprite = targetedIcons[0];
            targetText.text = targetLCoins.ToString();
        }
        else if (targetLDishes > 0)
        {
            targetTextForNotification = "Serve " + targetLDishes + " dishes";
            targetImage.sprite = targetedIcons[1];
            targetText.text = targetLDishes.ToString();
        }
        else if (targetLThumbsUp > 0)
        {
            targetTextForNotification = "Get " + targetLThumbsUp + " thumbs up";
            targetImage.sprite = targetedIcons[2];
            targetText.text = targetLThumbsUp.ToString();
        }
        // Adds the time limit to the notification when it is positive and hides the timer image
        // otherwise. Either way the side target text is appended.
        if (targetLTime > 0)
        {
            timerTextForNotification = " in " + targetLTime + " seconds, " + GameConstants.sideTargetText[sideTargetNumber];
            timer.enabled = true;
        }
        else
        {
            timer.enabled = false;
            timerTextForNotification = "." + GameConstants.sideTargetText[sideTargetNumber];
        }

        // From level 3 on, the upgrade button appears and the play button moves to
        // placeOfPlayButton while any item can still be upgraded.
        if(levelNumber > 2 && !levelAndUpgradeManager.checkIsAllItemsUpgraded())
        {
            // Prompts when the upgrade button was never clicked, or once per level below 9 when
            // this level's PlayerPrefs flag is unset. The flag is set right away so the prompt
            // does not repeat for that level.
            if(PlayerPrefs.GetInt(GameConstants.upgradeClickedToturial,0)== 0
                || (PlayerPrefs.GetInt("isThisLEvelUpgradeClicked"+levelNumber,0) == 0 && levelNumber < 9))
            {
                PlayerPrefs.SetInt("isThisLEvelUpgradeClicked"+levelNumber,1);
                Tutorial.instance.typeWordOnDialogueOfCharacter("Tap on Upgrade Button",0);
            }
            playButton.transform.position = placeOfPlayButton.transform.position;
            upgradeButton.SetActive(true);
            upgradeButton.transform.GetChild(0).GetComponent<ExclaimationAnimationHandler>().shouldUpgradeButtonAnimate();
        }

       
        
        // Combines the main target and time texts into one sentence, for example "Earn 200 coins"
        // plus " in 90 seconds, " and the side target text.
        notificationText.text = targetTextForNotification + timerTextForNotification;
        SoundManager._instance.buttonSound(1f);
        SoundManager._instance.popUpSound(1f);
    }

    /// <summary>
    /// Method name : isAnyRecommendationAvailable
    /// Description : This method will return true if there is any recomendation that user has to buy
    /// Parameters  : None
    /// </summary>
    public bool isAnyRecommendationAvailable()
    {
        return levelAndUpgradeManager.isAnyRecomendationAvailabe();
    }

    /// <summary>
    /// Method name : showCoins
    /// Description : This method will show the coins and animate it
    /// Parameters  : None
    /// </summary>
    public void showCoins()
    {
        // Plays the bar animation and reads the total again from GameEconomy, so call this after
        // any coin change.
        coinsForShowOnBar.GetComponent<Animation>().Play();
        textForCoins.text = GameEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME.ToString();
    }
    /// <summary>
    /// Method name : showGems
    /// Description : This method will show the gems and animate it
    /// Parameters  : None
    /// </summary>
    public void showGems()
    {
        gemsForShowOnBar.GetComponent<Animation>().Play();
        // Same as showCoins, for the gem bar.
        textForGems.text = GameEconomy.instance.SET_GET_TOTAL_GEMS_OF_GAME.ToString();
    }

    /// <summary>
    /// Method name : goToMainMenu
    /// Description : This method will change the scene to the main menu scene
    /// Parameters  : None
    /// </summary>
    public void goToMainMenu()
    {
        SoundManager._instance.buttonSound(1);
        // Scene 0 is passed directly to the manager's loader.
        levelAndUpgradeManager.loadScene(0);
    }
    #endregion

}
