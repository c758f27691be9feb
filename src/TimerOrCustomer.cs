/*
 * Shows a level's remaining count, either as customers left or as seconds left.
 * setTargetIconAndText sets the icon and starting count. In customer mode subtractCustomer
 * decrements it. In timer mode runClock starts a coroutine that takes one off per second and calls
 * uiManager.timeEndOfLevel at zero. stopTime, resumeClockTime and addSecondsTime pause, restart or
 * extend that countdown, sharing isTimeRunning and timeCoroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TimerOrCustomer : MonoBehaviour
{
    [Header("Managers")]
    public UiMAnager uiManager;

    [Header("UI Stuff")]
    public Text textOfTask;

    public Image customerOfTimer;

    public Sprite[] customerOrTimerSprite;

    [Header("Variables")]
    public Coroutine timeCoroutine;

    public bool isTimeRunning;
    public int iconNumberActive;
    public int totalToDecrease;
    public int timeToAdd;
    

    public void setTargetIconAndText(int iconNumber, int totalTarget) {
        iconNumberActive = iconNumber;
        totalToDecrease = totalTarget;
        for (int i = 0; i < customerOrTimerSprite.Length; i++)
        {
            if (i == iconNumber)
            {
                customerOfTimer.sprite = customerOrTimerSprite[i];
            }
        }
        textOfTask.text = totalToDecrease.ToString();
    }

    public void subtractCustomer() {
        // Ignored while the clock runs, so a running countdown is only changed by the coroutine.
        if (!isTimeRunning) {
            totalToDecrease--;
            textOfTask.text = totalToDecrease.ToString();
        }
    }

    public void runClock() {
        // Stops any earlier coroutine first so two countdowns never tick the same counter.
        if (timeCoroutine != null) { 
            StopCoroutine(timeCoroutine);
        }      
        timeCoroutine = StartCoroutine(tikkingClock());  
    }

    public void resumeClockTime()
    {
        // Restarts only when the flag is still true, such as after the GameObject was deactivated,
        // which halts coroutines; after stopTime the flag is false and this does nothing.
        if (isTimeRunning) {
            runClock();
        }       
    }

    public void stopTime() {      
        if (isTimeRunning)
        {
            isTimeRunning = false;
            if (timeCoroutine != null)
            {             
                StopCoroutine(timeCoroutine);
            }          
        }
    }

    IEnumerator tikkingClock() {
        isTimeRunning = true;
        while (true) {
            yield return new WaitForSeconds(1f);
            totalToDecrease--;
            textOfTask.text = totalToDecrease.ToString();
            textOfTask.text = totalToDecrease.ToString();
            // At zero the loop ends and the level-end call runs once.
            if (totalToDecrease <= 0)
            {
                isTimeRunning = false;
                break;
            }
        }
        uiManager.timeEndOfLevel();
    }


    public void addSecondsTime() { 
        // Stopping and restarting resets the one-second wait; e.g. 5 seconds left plus timeToAdd
        // 10 restarts at 15, even if the clock was stopped.
        stopTime();
        totalToDecrease += timeToAdd;
        runClock();
    }

    public void decreaseCustomer() {
        // Sets the counter straight to 4; the text is not refreshed here.
        totalToDecrease = 4;
    }
}
