/*
 * Runs the in-level interface: the pause, exit-energy, rating, warning and shop dialogues, the
 * coin and gem labels, and scene loading. Most dialogues pop in by scaling up and back with
 * DOTween. Time.timeScale is set to 0 only in the last callback, so the tween can finish first;
 * closing paths set it back to 1 before animating. Timer, target and combo calls are passed on to
 * TimerOrCustomer, TargetedScript and Combo, and the level outcome goes to GameComplete. The
 * out-of-time or out-of-customers warning either sells more play for gems, which restarts
 * customers on the table, or opens the shop and returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UiMAnager : MonoBehaviour
{
    [Header("Managers")]
    public Table table;

    [Header("GameObjects")]
    public GameObject pauseDialogue;
    public GameObject energyDialogue, loading, rateDialogue, shopDialogue, warningDialogue, gamePlayUI;

    [Header("Scripts")]
    public TargetedScript targetedScript;

    public TimerOrCustomer timerOrCustomer;
    public GameComplete gameComplete;
    public Combo combo;
    public Image fillLoadingImage;
    /// <summary>
    /// Warning dialogues offered so far by this instance; once it reaches 2, the next request fails
    /// the level.
    /// </summary>
    int warningDialogueCounter = 0;

    public Text warningdialogueText, warningHeading, levelNumberOnPauseDialogue, textForCoins, progressText, textForGems, priceOfWarningDialogue;

    public Image imageOfAlertDialogue;
    public Sprite[] iconOfAlertDialogue;

    public string[] tips;
    public Text tipsText;

    [Header("Other Variables")]
    public bool isWarningDialogueClicked;

    /// <summary>
    /// 0 when the player had enough gems when the warning was built, 1 when the buy button must
    /// open the shop instead.
    /// </summary>
    int shopStatus;
    /// <summary>
    /// Gem price rolled by showWarningDialogue and charged later by the buy button.
    /// </summary>
    int randomGemNumber;
    /// <summary>
    /// True while the pause or energy dialogue is open; it keeps the Escape handler from opening
    /// another one.
    /// </summary>
    bool isEscapedPressed;

    public void clickOnPauseButton()
    {
        isEscapedPressed = true;
        disableTopUI();
        SoundManager._instance.buttonSound(1.0f);
        SoundManager._instance.popUpSound(1.0f);
        // The sub-level is shown one-based: level 12 with subLevelNumber 0 reads LEVEL 12-1.
        levelNumberOnPauseDialogue.text = "LEVEL " + table.levelNumber + "-" + (table.subLevelNumber + 1);
        ElneRexAds.Show_Interstatial();
        pauseDialogue.transform.parent.gameObject.SetActive(true);
        pauseDialogue.SetActive(true);
        pauseDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
        {
            pauseDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f).OnComplete(() =>
            {
                // Freezes only after the pop animation; the tweens run on scaled time and would
                // stall if time stopped first.
                Time.timeScale = 0;
            });
        });
    }

    public int adComboCoins(int coins)
    {
         return combo.doComboOn(coins);
    }

    public int getComboCoins()
    {
        return combo.getComboCoins();
    }

    public void clickOnContineuButton(GameObject dialogue)
    {
        enableTopUI();
        SoundManager._instance.buttonSound(1.0f);
        SoundManager._instance.popDownSound(1.0f);
        isEscapedPressed = false;
        // Time resumes before the closing tween because that tween runs on scaled time.
        Time.timeScale = 1;
        dialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
        {
            dialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f).OnComplete(() =>
            {
                // Once the level has ended, the parent panel stays active so the end screen under
                // it remains visible.
                if (table.isGameCompleted == false)
                {
                    dialogue.transform.parent.gameObject.SetActive(false);
                }
                timerOrCustomer.resumeClockTime();
                dialogue.SetActive(false);
            });
        });
    }

    public void enableTopUI()
    {
        showGemsAndCoins();
        gamePlayUI.SetActive(true);
    }

    public void disableTopUI()
    {
        showGemsAndCoins();
        gamePlayUI.SetActive(false);
    }

    /// <summary>
    /// Swaps the pause dialogue for the energy dialogue. Time runs during both animations and
    /// freezes again after the second pop.
    /// </summary>
    public void clickOnExitButton()
    {
        SoundManager._instance.buttonSound(1.0f);
        disableTopUI();
        Time.timeScale = 1;
        pauseDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
        {
            pauseDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f).OnComplete(() =>
            {
                pauseDialogue.SetActive(false);
                energyDialogue.SetActive(true);
                energyDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
                {
                    energyDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f).OnComplete(() =>
                    {
                        Time.timeScale = 0;
                    });
                });
            });
        });
    }

    /// <summary>
    /// Charges one energy, clears boosts and leaves for the Levels Upgrades scene. timeScale is set
    /// to 1 so the loading screen's timed tips keep cycling.
    /// </summary>
    public void clickOnYesEnergyButton()
    {
        enableTopUI();
        SoundManager._instance.buttonSound(1.0f);
        SoundManager._instance.popDownSound(1.0f);
        GameEconomy.instance.SUBTRACT_TOTAL_ENERGY_OF_GAME(1);
        Time.timeScale = 1;
        table.resetBoosts();
        loadScene("Levels Upgrades");
    }

    public void runClock()
    {
        timerOrCustomer.runClock();
    }

    public void setTargetIconAndTextForCustomerOrTime(int iconNumber, int totalTarget)
    {

        timerOrCustomer.setTargetIconAndText(iconNumber, totalTarget);
    }

    private void Update()
    {
        // Escape opens the energy dialogue rather than the pause dialogue. It does so only while
        // the level is running, and not again until clickOnContineuButton clears isEscapedPressed.
        if (Input.GetKeyDown(KeyCode.Escape) && table.isGameCompleted == false && isEscapedPressed == false)
        {
            isEscapedPressed = true;
            disableTopUI();
            SoundManager._instance.buttonSound(1.0f);
            SoundManager._instance.popUpSound(1.0f);
            energyDialogue.transform.parent.gameObject.SetActive(true);
            energyDialogue.SetActive(true);
            energyDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
            {
                energyDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f).OnComplete(() =>
                {
                    Time.timeScale = 0;
                });
            });
        }
    }

    public void stopTimer()
    {
        timerOrCustomer.stopTime();
    }

    public void setTotalTarget(int currentTask, int targetTotal, int sideTarget)
    {
        targetedScript.setTargetIconAndText(currentTask, targetTotal, sideTarget);
    }

    public void descreaseCustomerCounter()
    {
        timerOrCustomer.subtractCustomer();
    }

    public void timeEndOfLevel()
    {
        // With no table assigned the call is ignored.
        if (table != null)
        {
            table.timeEndOfLevel();
        }
    }

    public void updateTargetedBar(int numberForUpdateBar)
    {
        targetedScript.addToTarget(numberForUpdateBar);
    }

    IEnumerator Load(int number)
    {
        loading.SetActive(true);
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Small);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0);
    }

    public void loadScene(string sceneName)
    {
        loading.SetActive(true);
        // Kills every DOTween tween before the switch, so no pending callback runs against objects
        // of the old scene.
        DOTween.Clear(true);
        StartCoroutine(loadAsync(sceneName));
    }

    IEnumerator loadAsync(string levelName)
    {
        // The ad counter lives in PlayerPrefs across loads. Loads one to six store 1 to 6. The
        // seventh reads 6, shows an interstitial and stores 1, so from then on an ad appears every
        // sixth load.
        int adsCounter = PlayerPrefs.GetInt(GameConstants.adsCounter);
        if (adsCounter >= 6)
        {
            adsCounter = 0;
            ElneRexAds.Show_Interstatial();
        }
        adsCounter = adsCounter + 1;
        // The tips coroutine starts before the async load so text changes while the scene streams
        // in.
        Coroutine tipsCoroutine = StartCoroutine(showTips());
        PlayerPrefs.SetInt(GameConstants.adsCounter, adsCounter);
        var operation = SceneManager.LoadSceneAsync(levelName);
        // Each frame copies the load progress into the loading image's fill until the new scene is
        // ready.
        while (!operation.isDone)
        {

            yield return operation.isDone;
            fillLoadingImage.fillAmount = operation.progress;
            if (operation.progress >= 95)
            {
                StopCoroutine(tipsCoroutine);
            }
        }
    }

    /// <summary>
    /// Shows a random tip every two seconds of scaled time until the coroutine is stopped.
    /// </summary>
    IEnumerator showTips()
    {

        while (true)
        {
            System.Random random = new System.Random();
            // The upper bound of Next is exclusive, so every index of tips, and only valid ones,
            // can be chosen.
            int tipIndex = random.Next(0, tips.Length);
            tipsText.text = tips[tipIndex];
            yield return new WaitForSeconds(2f);

        }
    }

    public void addSecondsTime()
    {
        timerOrCustomer.addSecondsTime();
    }

    public void decreaseCustomer()
    {
        timerOrCustomer.decreaseCustomer();
    }

    /// <summary>
    /// Pops the rate dialogue with its parent panel and freezes time once the pop ends.
    /// </summary>
    public void callRateDialogue()
    {
        rateDialogue.transform.parent.gameObject.SetActive(true);
        rateDialogue.SetActive(true);
        rateDialogue.transform.DOScale(new Vector3(1.1f, 1.1f, 1.1f), 0.3f).OnComplete(() =>
        {
            rateDialogue.transform.DOScale(Vector3.one, 0.3f).OnComplete(() =>
            {
                Time.timeScale = 0;
            });
        });
    }

    public void clickOnLikeButton()
    {
        PlayerPrefs.SetInt("callRateDialogue", 1);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cookinggame");
        commonThingsOnRateDialogue("Like Button Pressed from Rate Dialogue");
    }

    public void clickOnDontLikeButton()
    {
        // Writing 1 to callRateDialogue records that the player answered; Not Now leaves the key
        // untouched.
        PlayerPrefs.SetInt("callRateDialogue", 1);
        commonThingsOnRateDialogue("Don't Like Button Pressed from Rate Dialogue");
    }

    public void clickOnNotNow()
    {
        commonThingsOnRateDialogue("Not Now Button Pressed from Rate Dialogue");
    }

    /// <summary>
    /// Shared close path for all three rate buttons: it resumes time, shrinks and hides the
    /// dialogue, then reports the level as completed. The text argument is not shown anywhere by
    /// this method.
    /// </summary>
    void commonThingsOnRateDialogue(string text)
    {
        Time.timeScale = 1;
        SoundManager._instance.buttonSound(1.0f);
        rateDialogue.transform.DOScale(new Vector3(0.5f, 0.5f, 0.5f), 0.3f).OnComplete(() =>
        {
            rateDialogue.SetActive(false);
            gameComplete.levelCompleted();
        });
    }

    /// <summary>
    /// Offers extra time or customers for gems, at most twice per instance. Trace: at the first
    /// offer the player lacks gems, so buy opens the shop. Closing the shop calls this again as the
    /// second offer. If gems are still short, closing the shop once more fails the level.
    /// </summary>
    public void showWarningDialogue()
    {
        showGemsAndCoins();

        if (warningDialogueCounter < 2)
        {
            warningDialogueCounter++;
            // Integer Range excludes its maximum, so the price is 30 to 39 gems.
            randomGemNumber = UnityEngine.Random.Range(30, 40);
            // Both branches set the same texts; only shopStatus differs, and it decides what the
            // buy button later does.
            if (PlayerPrefs.GetInt(GameConstants.totalGems) >= randomGemNumber)
            {
                shopStatus = 0;
                // warningNumber 0 is the time variant; any other value gives the customer variant.
                if (table.warningNumber == 0)
                {
                    priceOfWarningDialogue.text = randomGemNumber + "";
                    imageOfAlertDialogue.sprite = iconOfAlertDialogue[0];
                    warningHeading.text = "Out of Time!";
                    warningdialogueText.text = "Want 40 Seconds More?";
                }
                else
                {
                    priceOfWarningDialogue.text = randomGemNumber + "";
                    imageOfAlertDialogue.sprite = iconOfAlertDialogue[1];
                    warningHeading.text = "Out of Customers!";
                    warningdialogueText.text = "Want 4 Customers More?";
                }
            }
            else
            {
                shopStatus = 1;
                if (table.warningNumber == 0)
                {
                    priceOfWarningDialogue.text = randomGemNumber + "";
                    imageOfAlertDialogue.sprite = iconOfAlertDialogue[0];
                    warningHeading.text = "Out of Time!";
                    warningdialogueText.text = "Want 40 Seconds More?";
                }
                else
                {
                    priceOfWarningDialogue.text = randomGemNumber + "";
                    imageOfAlertDialogue.sprite = iconOfAlertDialogue[1];
                    warningHeading.text = "Out of Customers!";
                    warningdialogueText.text = "Want 4 Customers More?";
                }
            }
            warningDialogue.transform.parent.gameObject.SetActive(true);
            warningDialogue.SetActive(true);
            SoundManager._instance.popUpSound(1f);
            warningDialogue.transform.DOScale(new Vector3(1.1f, 1.1f, 1.1f), 0.3f).OnComplete(() =>
            {
                warningDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.3f).OnComplete(() =>
                {
                    Time.timeScale = 0;
                });
            });
        }
        else
        {
            gameComplete.levelFailed();
        }
    }

    /// <summary>
    /// Closes the warning and fails the level once the close animation ends.
    /// </summary>
    public void clickOnNoButtonOdWarningDialogue()
    {
        Time.timeScale = 1;
        SoundManager._instance.buttonSound(1f);
        SoundManager._instance.popUpSound(1f);
        warningDialogue.transform.DOScale(new Vector3(1.1f, 1.1f, 1.1f), 0.3f).OnComplete(() =>
        {
            warningDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.3f).OnComplete(() =>
            {
                warningDialogue.transform.parent.gameObject.SetActive(false);
                warningDialogue.SetActive(false);
                gameComplete.levelFailed();
            });
        });
    }

    public void clickOnBuyButtonOfWarningDialogue()
    {
        Time.timeScale = 1;
        if (isWarningDialogueClicked == false)
        {
            isWarningDialogueClicked = true;
            SoundManager._instance.buttonSound(1f);
            SoundManager._instance.popUpSound(1f);
            warningDialogue.transform.DOScale(new Vector3(1.1f, 1.1f, 1.1f), 0.3f).OnComplete(() =>
           {
               warningDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.3f).OnComplete(() =>
               {
                   warningDialogue.transform.parent.gameObject.SetActive(false);
                   warningDialogue.SetActive(false);
                   // Gems were enough when the dialogue was built: the rolled price is charged and
                   // play resumes on the table.
                   if (shopStatus == 0)
                   {
                       gamePlayUI.SetActive(true);
                       GameEconomy.instance.SUBTRACT_TOTAL_GEMS_OF_GAME(randomGemNumber);
                       showGems();
                       // Time variant: clears the timeout flag, adds seconds and restarts sending
                       // customers from zeroed counters.
                       if (table.warningNumber == 0)
                       {
                           table.isTimeOut = false;
                           addSecondsTime();
                           table.customersInOut = 0;
                           table.customerCounter = 0;
                           table.startSendCustomers();
                       }
                       else
                       {
                           // Customer variant: the table's counters are wound back,
                           // customerCounter by 8 and customersInOut by 4, before sending
                           // restarts.
                           table.customerCounter -= 8;
                           table.customersInOut -= 4;
                           decreaseCustomer();
                           table.startSendCustomers();
                       }
                       // Marks the level as running again, which re-enables the Escape handler and
                       // hiding the continue dialogue's panel.
                       table.isGameCompleted = false;
                   }
                   else
                   {
                       // Not enough gems: the shop opens instead, and openShopDialogue clears
                       // isWarningDialogueClicked.
                       openShopDialogue();
                   }
               });
           });
        }
    }

    public void openShopDialogue()
    {
        Time.timeScale = 1;
        isWarningDialogueClicked = false;
        SoundManager._instance.popUpSound(1f);
        shopDialogue.transform.parent.gameObject.SetActive(true);
        shopDialogue.SetActive(true);
        shopDialogue.transform.DOScale(new Vector3(1.1f, 1.1f, 1.1f), 0.3f).OnComplete(() =>
        {
            shopDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.3f).OnComplete(() =>
            {
                Time.timeScale = 0;
            });
        });
    }

    /// <summary>
    /// Closing the shop returns to the warning, which counts as another offer and rolls a new
    /// price.
    /// </summary>
    public void clickOnCrossButtonOfShop()
    {
        Time.timeScale = 1;
        SoundManager._instance.buttonSound(1f);
        SoundManager._instance.popUpSound(1f);
        shopDialogue.transform.DOScale(new Vector3(1.1f, 1.1f, 1.1f), 0.3f).OnComplete(() =>
       {
           shopDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.3f).OnComplete(() =>
            {
                shopDialogue.SetActive(false);
                shopDialogue.transform.parent.gameObject.SetActive(false);
                showWarningDialogue();
            });
       });
    }

    public void showGemsAndCoins()
    {
        showGems();
        showCoins();
    }

    public void failLevel()
    {
        gameComplete.levelFailed();
    }

    public void completeLevel()
    {
        gameComplete.levelCompleted();
    }

    /// <summary>
    /// Both labels show the economy totals as plain integers.
    /// </summary>
    public void showCoins()
    {
        textForCoins.text = GameEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME + "";
    }
    
    public void showGems()
    {
        textForGems.text = GameEconomy.instance.SET_GET_TOTAL_GEMS_OF_GAME + "";
    }
}
