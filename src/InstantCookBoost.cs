/*
 * Instant-cook boost button. Start loads the stored count, unlocks from level 9, flags the first
 * try with a tutorial hand and resets the instantCooking preference to 0. A tap when inactive with
 * stock writes 1 to the preference. With no stock it hands the purchase to BoostsManager. When
 * active it writes 0.
 */
using UnityEngine.UI;
using PathologicalGames;
using DG.Tweening;
using GameAnalyticsSDK;
using UnityEngine;

public class InstantCookBoost : Boosts
{
    // Use this for initialization
    void Start()
    {
        numberOfBoostsAvailable = GameEconomy.instance.SET_GET_TOTAL_BOOST_INSTANT_COOK;
        // Exactly 0 shows "+"; every other count is shown as a number.
        if (numberOfBoostsAvailable == 0)
        {
            textForNumberOfBoosts.text = "+";
        }
        else
        {
            textForNumberOfBoosts.text = numberOfBoostsAvailable.ToString();
        }
        // The level goes through GameEconomy.getPreffrenceValue. Example: level 8 stays locked,
        // level 9 unlocks.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 9)
        {
            unlocked = false;
        }
        else
        {
            // Written to 1 immediately, so the tutorial hand and isFirstTry happen only once.
            if(GameEconomy.instance.getPreffrenceValue(GameConstants.instantCookBoostFirstUse) == 0)
            {
                GameEconomy.instance.setPreffrenceValue(GameConstants.instantCookBoostFirstUse, 1);
                Tutorial.instance.MoveHandOnPositionAndClick(gameObject);
                isFirstTry = true;
            }
            else
            {
                isFirstTry = false;
            }
            GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            GetComponent<Image>().sprite = changeImage;
            unlocked = true;
            transform.GetChild(1).gameObject.SetActive(true);           
        }
        priceOfBoost = GameEconomy.instance.priceOfInstantBoostPack;
        // Reset on every Start so each scene begins with instant cooking off.
        GameEconomy.instance.setPreffrenceValue(GameConstants.instantCooking, 0);
    }

    public override void updateBoosts()
    {
        numberOfBoostsAvailable = GameEconomy.instance.SET_GET_TOTAL_BOOST_INSTANT_COOK;
    }
    public override void clickOnBoost()
    {
        SoundManager._instance.buttonSound(1);
        Tutorial.instance.offTutorial();
        // An active boost is turned off by any tap, before the lock and stock checks.
        if (!isBuy)
        {
            if (unlocked)
            {
                if (numberOfBoostsAvailable > 0)
                {
                    boostItem();
                }
                else
                {
                    // The purchase flow is delegated when the stock is 0, with isFirstTry passed
                    // along.
                    boostsManager.clickOnBoosts(gameObject, isFirstTry);
                }
            }
            else
            {
                boostsManager.showInformation(unlockReqString);
            }
        }
        else
        {
            unBoostItem();
        }
    }

    /// <summary>
    /// Enables the boost via the preference and swaps the visuals; the stored count is left as it
    /// is.
    /// </summary>
    public override void boostItem()
    {
        GameEconomy.instance.setPreffrenceValue(GameConstants.instantCooking, 1);
        boostItemCommon();
    }


    public override void unBoostItem()
    {
        // Re-reads the stored count so unBoostItemCommon's label shows the current total.
        numberOfBoostsAvailable = GameEconomy.instance.SET_GET_TOTAL_BOOST_INSTANT_COOK;
        GameEconomy.instance.setPreffrenceValue(GameConstants.instantCooking, 0);
        unBoostItemCommon();
    }
}
