/*
 * Tracks the player's energy, refills it over real time, and lets the player buy missing energy
 * with gems. The live countdown sits in minForCountDown and secForCountDown, and a coroutine ticks
 * it down once a second, adding one energy each energyRefillTimer minutes. When the app pauses or
 * the object is destroyed, the remaining seconds and the save time go into PlayerPrefs. On resume,
 * calculateEnergy subtracts the time spent away, restores the energy earned meanwhile, and hands
 * over to showEnergy. showEnergy either starts a new refill countdown or marks energy as full.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using Assets.SimpleAndroidNotifications;

public class EnergyHandler : MonoBehaviour {
    [Header("Managers")]
    public UpgradesAndLevelUI ui;
    [Header("GameObjects")]
    public GameObject energyBuyDialogue;
    public GameObject buyButtonOfBuyEnergy;
    public GameObject watchVideoButton;
    [Header("UI Elements")]
    public Image energyForShowOnBar;
    /// <summary>
    /// Filled only by showEnergyOnScreen; the other texts belong to the buy dialogue and to the
    /// refill timer display.
    /// </summary>
    public Text textForEnergy, energyBuyInfo, textForEnergyRefillTimer, fullEnergyText;
    [Header("Other Variables")]
    public int minForCountDown;
    [Header("Other Variables")]
    public int secForCountDown, minDiffForAddingEnergytime;
    public int gemsPerEnergy;
    /// <summary>
    /// All three are milliseconds taken from DateTime.Now.Ticks, so they follow the device's local
    /// clock.
    /// </summary>
    long currentMiliSeconds, storedMiliSeconds, diffMiliSecondsForAddingEnergy;
    /// <summary>
    /// 0 means the player can afford the top-up and the buy button spends gems; 1 means the buy
    /// button opens the shop instead.
    /// </summary>
    public int buyStatus;
    /// <summary>
    /// Minutes needed to regain one energy. calculateEnergy divides by it, so it must be nonzero.
    /// </summary>
    public int energyRefillTimer;
    /// <summary>
    /// The energy cap. It is also the amount granted on the first run and the level a top-up fills
    /// to.
    /// </summary>
    public int energyBuyAndAdd;
    Coroutine energyRefillCoroutine;

    void OnDestroy () {
        // Saves the countdown so a later calculateEnergy can subtract the time spent away.
        saveEnergyValuesOnApllicationQuit (); 
    }
    void Start () {
        // The flag is stored before the grant, so the starting energy is given only once per
        // PlayerPrefs store.
        if (PlayerPrefs.GetInt(GameConstants.firstTimeGiveAssets, 0) == 0) {
            PlayerPrefs.SetInt(GameConstants.firstTimeGiveAssets, 1);
			GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME = energyBuyAndAdd;
		}
        // Resolves any countdown left over from an earlier session, then refreshes the energy UI.
        calculateEnergy ();
    }
   

    public void calculateEnergy () {
        // Only a countdown flagged as running is resumed; otherwise the method goes straight to
        // showEnergy.
        if (PlayerPrefs.GetInt (GameConstants.isTimerRunningForEnergy, 0) == 1) {
            String storedTimeInMiliSeconds = PlayerPrefs.GetString (GameConstants.energyTimeInMiliSecondsToStore);
            storedMiliSeconds = Convert.ToInt64 (storedTimeInMiliSeconds);
            currentMiliSeconds = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
            // Seconds that were left on the countdown when saveEnergyValuesOnApllicationQuit last
            // ran.
            int storedminSec = PlayerPrefs.GetInt (GameConstants.energyTimeToStore, 0);
            if (PlayerPrefs.GetInt (GameConstants.isEnergyTimeInMiliSecondsStoreForDifference, 0) == 1) {
                String storedTimeInMiliSecondsForDifference = PlayerPrefs.GetString (GameConstants.energyTimeInMiliSecondsForDifference, "120");
                long storedTimeInMiliSecondsForDifferenceParsed = Convert.ToInt64 (storedTimeInMiliSecondsForDifference);
                diffMiliSecondsForAddingEnergy = currentMiliSeconds - storedTimeInMiliSecondsForDifferenceParsed;
                // Milliseconds stay long, since an int holds only about 24 days of them.
                int differenceSeconds = (int)(diffMiliSecondsForAddingEnergy / 1000);
                minDiffForAddingEnergytime = differenceSeconds / 60;
            } else {
                minDiffForAddingEnergytime = 0;
            }
            // currentMiliSeconds is reused from here on to hold the milliseconds elapsed since the
            // save, not the current time.
            currentMiliSeconds = currentMiliSeconds - storedMiliSeconds;
            int currentSeconds = (int)(currentMiliSeconds / 1000);
            // Remaining seconds after time away. For example, 600 stored seconds and 130 elapsed
            // leave 470, which is shown as 7 minutes and 50 seconds.
            int storedtimeDiff = storedminSec - currentSeconds;
            if (storedtimeDiff > 0) {
                int min = storedtimeDiff / 60;
                int minStored = min * 60;
                secForCountDown = storedtimeDiff - minStored;
                minForCountDown = min;
                Debug.Log (minDiffForAddingEnergytime + " are consumed minutes ");
                // Energy already restored for this countdown is kept in lifeRestoreStatus, so
                // those minutes are taken out before counting new energy. With energyRefillTimer
                // 5, 17 elapsed minutes and 1 already restored, (17 - 5) / 5 gives 2.
                int livesToRestore = PlayerPrefs.GetInt(GameConstants.lifeRestoreStatus, 0);
                livesToRestore *= energyRefillTimer;
                livesToRestore = Mathf.FloorToInt (minDiffForAddingEnergytime) - livesToRestore;
                livesToRestore /= energyRefillTimer;
                // Only a result from 1 to 5 is applied; larger or non-positive counts restore
                // nothing here.
                if (livesToRestore > 0 && livesToRestore < 6) {
                    PlayerPrefs.SetInt (GameConstants.lifeRestoreStatus, PlayerPrefs.GetInt (GameConstants.lifeRestoreStatus, 0) + livesToRestore);
                    Debug.Log (livesToRestore + " is life restore " + minDiffForAddingEnergytime + " are min Difference  ");
                    Debug.Log (livesToRestore + " live restore ");
                    addLives (livesToRestore);
                }
            } else {
                // The countdown has run out while the app was away. Zeroing it keeps a stale value
                // from being resumed; showEnergy then decides the new state.
                minForCountDown = 0;
                secForCountDown = 0;
            }
            Debug.Log (minForCountDown + "  are minutes " + secForCountDown + " are seconds");
        }
        showEnergy ();
    }


    /// <summary>
    /// Resets every refill flag and countdown value and shows the "full" UI. The coroutine is
    /// stopped first so it cannot keep ticking after the reset.
    /// </summary>
    void energyISFull () {
        minForCountDown = 0;
        secForCountDown = 0;
        if (energyRefillCoroutine != null) {
            StopCoroutine (energyRefillCoroutine);
        }
        PlayerPrefs.SetInt (GameConstants.isCurrentTimeSavedForEnergy, 0);
        PlayerPrefs.SetInt (GameConstants.differenceMinSavedForEnergy, 0);
        // The setter adds its value, so this tops energy up to energyBuyAndAdd rather
        // than assigning the difference.
        GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME = energyBuyAndAdd - GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME;
        // energyDownStatus records the last energy value seen. showEnergy compares against it to
        // notice that energy dropped and a new countdown is needed.
        PlayerPrefs.SetInt(GameConstants.energyDownStatus, GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME);
        SoundManager._instance.itemUnlockSound (1);
        PlayerPrefs.SetInt (GameConstants.isEnergyTimeInMiliSecondsStoreForDifference, 0);
        PlayerPrefs.SetInt (GameConstants.isTimerRunningForEnergy, 0);
        textForEnergyRefillTimer.text = "Time to Refill: ---";
        fullEnergyText.text = "You have full Energy";
        buyButtonOfBuyEnergy.SetActive (false);
    }


    /// <summary>
    /// Writes the save time and the remaining countdown as total seconds, e.g. 7 minutes 50 seconds
    /// become 470. Nothing is written when no countdown is running.
    /// </summary>
    public void saveEnergyValuesOnApllicationQuit () {
        if (PlayerPrefs.GetInt (GameConstants.isTimerRunningForEnergy, 0) == 1) {
            currentMiliSeconds = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
            String currentTimeInMiliSeconds = currentMiliSeconds.ToString ();
            PlayerPrefs.SetString (GameConstants.energyTimeInMiliSecondsToStore, currentTimeInMiliSeconds);
            int minInSec = minForCountDown * 60;
            minInSec = minInSec + secForCountDown;
            PlayerPrefs.SetInt (GameConstants.energyTimeToStore, minInSec);
        }
    }

    public void showEnergy () {
        // Below the cap, a refill countdown must run; at or above it, the handler switches to the
        // full state.
        if (GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME < energyBuyAndAdd) {
            // Energy differs from the last recorded value, so it has changed since the countdown
            // was set up. The countdown is recalculated for the new shortfall.
            if (GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME != PlayerPrefs.GetInt (GameConstants.energyDownStatus, 0)) {
                PlayerPrefs.SetInt (GameConstants.energyDownStatus, GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME);
                calculateTimerForRefillEnergy ();
            }
            NotificationsHandler.BellDailyRewNotification ();
            // Only one refill coroutine may run; a running one is stopped before the new one
            // starts.
            if (energyRefillCoroutine != null) {
                StopCoroutine (energyRefillCoroutine);
            }
            energyRefillCoroutine = StartCoroutine (counterStartForRefillEnergy ());
            showEnergyOnScreen ();
        } else {
            energyISFull ();
            watchVideoButton.SetActive (false);
            showEnergyOnScreen ();
        }
    }

    /// <summary>
    /// Goes through the same energy setter as the other grants and then records the result, so
    /// showEnergy does not treat the change as a new drop.
    /// </summary>
    void addLives (int energies) {
        GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME = energies;
        PlayerPrefs.SetInt(GameConstants.energyDownStatus, GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME);
	}

    /// <summary>
    /// Countdown length in minutes is energyRefillTimer times the missing energy, less the minutes
    /// already counted. With timer 5, cap 5 and energy 2, that is 15 minus
    /// minDiffForAddingEnergytime.
    /// </summary>
    void calculateTimerForRefillEnergy () {
        int minDiffForAddingEnergytimeToDecimal = Mathf.CeilToInt (minDiffForAddingEnergytime);
        minForCountDown = energyRefillTimer * (energyBuyAndAdd - GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME) - minDiffForAddingEnergytimeToDecimal;
        currentMiliSeconds = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
        String currentTimeInMiliSeconds = currentMiliSeconds.ToString ();
        // Storing a new start time resets lifeRestoreStatus, because restored energy is counted
        // against this start time in calculateEnergy.
        PlayerPrefs.SetInt (GameConstants.isEnergyTimeInMiliSecondsStoreForDifference, 1);
        PlayerPrefs.SetString (GameConstants.energyTimeInMiliSecondsForDifference, currentTimeInMiliSeconds);
        PlayerPrefs.SetInt (GameConstants.lifeRestoreStatus, 0);
        PlayerPrefs.SetInt (GameConstants.isTimerRunningForEnergy, 1);
    }
    
    public void showEnergyOnScreen () {
        Debug.Log ("Totoal");
        energyForShowOnBar.GetComponent<Animation> ().Play ();
        textForEnergy.transform.parent.gameObject.SetActive (true);
        textForEnergy.text = GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME.ToString();
    }

    public void clickOnBuyEnergyDialogue () {
        SoundManager._instance.buttonSound (1.0f);
        SoundManager._instance.popUpSound (1.0f);
        int priceOfEnergies = 0;
        if (GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME < energyBuyAndAdd) {
            // The price is the missing energy times gemsPerEnergy; with cap 5, energy 2 and 10
            // gems each, it is 30 gems.
            priceOfEnergies = (energyBuyAndAdd - GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME) * gemsPerEnergy;

            if (GameEconomy.instance.SET_GET_TOTAL_GEMS_OF_GAME >= (energyBuyAndAdd - GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME) * gemsPerEnergy) {
                energyBuyInfo.text = priceOfEnergies.ToString ();
                // The label shows the price when the player can pay it, and "Buy" when a shop
                // visit is needed.
                buyStatus = 0;
            } else {
                energyBuyInfo.text = "Buy";
                buyStatus = 1;
            }
            buyButtonOfBuyEnergy.SetActive (true);
            int energyGet = (energyBuyAndAdd - GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME);
            if (energyGet == 1) {
                fullEnergyText.text = "Get " + (energyBuyAndAdd - GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME) + " Energy By " + priceOfEnergies + " Gems";
            } else {
                fullEnergyText.text = "Get " + (energyBuyAndAdd - GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME) + " Energies By " + priceOfEnergies + " Gems";
            }
        } else {
            textForEnergyRefillTimer.text = "Time to Refill: ---";
            fullEnergyText.text = "You have full Energy";
            buyButtonOfBuyEnergy.SetActive (false);
        }
        energyBuyDialogue.transform.parent.gameObject.SetActive (true);
        energyBuyDialogue.SetActive (true);
        // The dialogue pops to 110% scale and then settles back to normal size.
        energyBuyDialogue.transform.DOScale (new Vector3 (1.1f, 1.1f, 1.1f), 0.3f).OnComplete (() => {
            energyBuyDialogue.transform.DOScale (Vector3.one, 0.3f);
        });
    }

    public void clickOnBuyEnergyButton () {
        if (buyStatus == 0) {
            // Recomputes the same price as the dialogue from the current energy, then runs the
            // full-refill path to top energy up and clear the countdown.
            GameEconomy.instance.SUBTRACT_TOTAL_GEMS_OF_GAME((energyBuyAndAdd - GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME) * gemsPerEnergy);
            ui.showGems ();
            coomonthingsOnEnergyTimerUp ();
        } else {
            ui.openShopDialogue ();
        }
        // buyStatus is passed on, so the dialogue's parent stays active when the shop was opened.
        closeEnergyDialogue (buyStatus);
    }

    /// <summary>
    /// Plays the same pop as on opening. After the second tween the dialogue hides, and its parent
    /// hides too when number is 0.
    /// </summary>
    public void closeEnergyDialogue (int number) {
        SoundManager._instance.buttonSound (1.0f);
        SoundManager._instance.popUpSound (1.0f);
        energyBuyDialogue.transform.DOScale (new Vector3 (1.1f, 1.1f, 1.1f), 0.3f).OnComplete (() => {
            energyBuyDialogue.transform.DOScale (Vector3.one, 0.3f).OnComplete (() => {
				if (number == 0)
				{ 
                	energyBuyDialogue.transform.parent.gameObject.SetActive (false);
				}
                energyBuyDialogue.SetActive (false);
                
            });
        });
    }

    /// <summary>
    /// Closes any dialogue it is given with a 120% pop, hiding the dialogue and its parent once
    /// both tweens finish.
    /// </summary>
    public void clickOnCrossOfDialogues (GameObject dialogue) {
        SoundManager._instance.buttonSound (1.0f);
        SoundManager._instance.popUpSound (1.0f);
        dialogue.transform.DOScale (new Vector3 (1.2f, 1.2f, 1.2f), 0.2f).OnComplete (() => {
            dialogue.transform.DOScale (new Vector3 (1.0f, 1.0f, 1.0f), 0.2f).OnComplete (() => {
                dialogue.transform.parent.gameObject.SetActive (false);
                dialogue.SetActive (false);
            });
        });
    }

    public void rewardOnRewardedVideo () {

		// Grants one energy through the setter; showEnergy then updates the countdown and the
		// display.
		GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME = 1;
        showEnergy ();
    }

    /// <summary>
    /// Runs once per second. It shows the countdown without zero padding, so 4 minutes 5 seconds
    /// reads "4:5".
    /// </summary>
    IEnumerator counterStartForRefillEnergy () {
        int timerPerEnergyConsume = 0;
        int livesAdded = PlayerPrefs.GetInt(GameConstants.lifeRestoreStatus, 0);
        while (true) {
            textForEnergyRefillTimer.text = "Time to Refill: " + minForCountDown.ToString () + ":" + secForCountDown.ToString ();
            secForCountDown--;
            yield return new WaitForSeconds (1);
            // When both counters reach zero, the loop ends and the full-refill path runs.
            if (minForCountDown <= 0 && secForCountDown <= 0) {
                PlayerPrefs.SetInt (GameConstants.isCurrentTimeSavedForEnergy, 0);
                break;
            }
            // Each time the seconds run out, one minute is counted. Every energyRefillTimer
            // minutes one energy is added, and the running total is saved so calculateEnergy does
            // not restore it again.
            if (secForCountDown <= 0) {
                timerPerEnergyConsume++;
				if (timerPerEnergyConsume >= energyRefillTimer)
				{
                    timerPerEnergyConsume = 0;
                    livesAdded++;
					PlayerPrefs.SetInt(GameConstants.lifeRestoreStatus, livesAdded);
					addLives (1);
					
                    showEnergyOnScreen ();
                }
                // The seconds restart at 60 while one minute is taken off.
                secForCountDown = 60;
                minForCountDown--;
            }
        }
		coomonthingsOnEnergyTimerUp ();
    }

    /// <summary>
    /// Clears the running-timer flags before filling energy, so the later showEnergy call does not
    /// resume this countdown.
    /// </summary>
    void coomonthingsOnEnergyTimerUp () {
        textForEnergyRefillTimer.text = "Time to Refill: ---";
        PlayerPrefs.SetInt (GameConstants.isEnergyTimeInMiliSecondsStoreForDifference, 0);
        PlayerPrefs.SetInt (GameConstants.isTimerRunningForEnergy, 0);
        setFullEnergy ();
    }

    /// <summary>
    /// Stops the countdown, tops energy up to the cap through the setter and records it, then lets
    /// showEnergy refresh the UI.
    /// </summary>
    void setFullEnergy () {
        if (energyRefillCoroutine != null) {
            StopCoroutine (energyRefillCoroutine);
        }
        PlayerPrefs.SetInt (GameConstants.isCurrentTimeSavedForEnergy, 0);
        PlayerPrefs.SetInt (GameConstants.differenceMinSavedForEnergy, 0);
        GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME = energyBuyAndAdd - GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME;
        PlayerPrefs.SetInt(GameConstants.energyDownStatus, GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME);
        SoundManager._instance.itemUnlockSound (1);
        showEnergy ();
    }

    public void OnApplicationPause (bool pauseStatus) {
        // A pause saves the countdown and a resume recomputes it, so time spent in the background
        // counts toward the refill.
        if (pauseStatus) {
            saveEnergyValuesOnApllicationQuit ();
        } else {
            calculateEnergy ();
        }
    }
}
