/*
 * Starts the chosen boosters for a level. activeAnyPowerUpAvailable reads four saved selection
 * flags, and for each flag set to 1 it takes one from that booster's stock when the stock is above
 * zero, sets the matching bool and calls activePowerUp. activePowerUp claims the first free slot
 * in positionStatus, tells the table and flies the booster's icon to that slot. resetPowerUps
 * frees every slot and clears all four flags, so boosters must be chosen again. Auto serve is
 * passed on to the boost object and the table.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class PowerUp : MonoBehaviour
{
    [Header("Manager")]
    public Table table;

    [Header("Positions")]
    public Transform[] positions;
    public AutoServeCustomerBoost autoServe;

    [Header("List of Power Ups")]
    public bool[] positionStatus;

    public bool isDoubleCoins;
    public bool isInstantCooking;
    public bool isHappyCustomers;
    public bool isBurntSave;

    [Header("GameObject")]
    public GameObject informationDialogue;

    public GameObject boostDialogue;

    [Header("UI Elements")]
    public Image[] powerUpImages;

    /// <summary>
    /// Index order here is 0 no angry customers, 1 no burn, 2 instant cooking, 3 double coins, for
    /// both table.activePowerUp and powerUpImages. This differs from the order of the shop's
    /// booster labels.
    /// </summary>
    public void activeAnyPowerUpAvailable()
    {
        // With zero stock a chosen boost is its free first try, so no stored count is used.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.noAngryCustomer) == 1)
        {
            if (GameEconomy.instance.SET_GET_TOTAL_BOOST_NO_CUSTOMER_ANGRY > 0)
            {
                GameEconomy.instance.SUBTRACT_TOTAL_BOOST_NO_CUSTOMER_ANGRY(1);
            }
            isHappyCustomers = true;
            activePowerUp(0);
        }
        else
        {
            isHappyCustomers = false;
        }

        if (GameEconomy.instance.getPreffrenceValue(GameConstants.noBurnStove) == 1)
        {
            if (GameEconomy.instance.SET_GET_TOTAL_BOOST_NO_BURN > 0)
            {
                GameEconomy.instance.SUBTRACT_TOTAL_BOOST_NO_BURN(1);
            }
            isBurntSave = true;
            activePowerUp(1);
        }
        else
        {
            isBurntSave = false;
        }

        if (GameEconomy.instance.getPreffrenceValue(GameConstants.instantCooking) == 1)
        {
            if (GameEconomy.instance.SET_GET_TOTAL_BOOST_INSTANT_COOK > 0)
            {
                GameEconomy.instance.SUBTRACT_TOTAL_BOOST_INSTANT_COOK(1);
            }
            isInstantCooking = true;
            activePowerUp(2);
        }
        else
        {
            isInstantCooking = false;
        }

        if (GameEconomy.instance.getPreffrenceValue(GameConstants.doubleCoins) == 1)
        {
            if (GameEconomy.instance.SET_GET_TOTAL_BOOST_DOUBLE_COINS > 0)
            {
                GameEconomy.instance.SUBTRACT_TOTAL_BOOST_DOUBLE_COINS(1);
            }
            isDoubleCoins = true;
            activePowerUp(3);
        }
        else
        {
            isDoubleCoins = false;
        }
    }

    /// <summary>
    /// Takes the first false entry in positionStatus. For example, with [true, false, false] slot 1
    /// is claimed. If every slot is taken, none is claimed and positionNumber stays 0, so the icon
    /// flies to positions[0].
    /// </summary>
    private void activePowerUp(int powerUpNumber)
    {
        int positionNumber = 0;
        for (int positionValue = 0; positionValue < positionStatus.Length; positionValue++)
        {
            if (!positionStatus[positionValue])
            {
                positionStatus[positionValue] = true;
                positionNumber = positionValue;
                break;
            }
        }

        table.activePowerUp(powerUpNumber);
        powerUpImages[powerUpNumber].gameObject.SetActive(true);
        SoundManager._instance.powerUpActiveSound(1);
        // The icon is shown first and then tweened to the slot over one second.
        powerUpImages[powerUpNumber].transform.DOMove(positions[positionNumber].position, 1);
    }

    public void resetPowerUps()
    {
        // Frees every icon slot, so the next activation fills them again from index 0.
        for (int positionValue = 0; positionValue < positionStatus.Length; positionValue++)
        {
            positionStatus[positionValue] = false;
        }

        // Zeroing the flags stops the same boosters from starting again on the next activation
        // unless they are chosen again.
        GameEconomy.instance.setPreffrenceValue(GameConstants.noAngryCustomer, 0);
        GameEconomy.instance.setPreffrenceValue(GameConstants.noBurnStove, 0);
        GameEconomy.instance.setPreffrenceValue(GameConstants.instantCooking, 0);
        GameEconomy.instance.setPreffrenceValue(GameConstants.doubleCoins, 0);
    }

    public void clickOnAutoServePowerUp()
    {
        // Only shows the particles; the table's auto serve is turned on separately through
        // autoServePowerUpisActive.
        autoServe.Particles.SetActive(true);
    }

    public void diableAutoServe()
    {
        // Turning auto serve off asks the boost object to undo its boost before hiding its
        // particles.
        autoServe.unBoostItem();
        autoServe.Particles.SetActive(false);
    }

    public void autoServePowerUpisActive()
    {
        table.autoServePowerUpisActive();
    }
}
