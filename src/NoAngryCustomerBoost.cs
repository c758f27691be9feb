/*
 * Button for the boost that keeps customers from getting angry. Start loads the stored count,
 * unlocks from level 14, flags the first try with a tutorial hand and resets the noAngryCustomer
 * preference to 0. A tap on an inactive boost with stock writes 1 to the preference. With no stock
 * it passes the purchase to BoostsManager. On an active boost it writes 0 and restores the idle
 * visual.
 */
using UnityEngine.UI;
using PathologicalGames;
using DG.Tweening;
using GameAnalyticsSDK;
using UnityEngine;

public class NoAngryCustomerBoost : Boosts
{
    // Use this for initialization
    void Start()
    {
        numberOfBoostsAvailable = GameEconomy.instance.SET_GET_TOTAL_BOOST_NO_CUSTOMER_ANGRY;
        // Only a count of exactly 0 is replaced by "+".
        if (numberOfBoostsAvailable == 0)
        {
            textForNumberOfBoosts.text = "+";
        }
        else
        {
            textForNumberOfBoosts.text = numberOfBoostsAvailable.ToString();
        }
        // Example: a stored level of 13 keeps the button locked, and 14 unlocks it.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 14)
        {
            unlocked = false;
        }
        else
        {
            // Setting the key right away limits the tutorial hand and isFirstTry to the first
            // session after unlock.
            if(GameEconomy.instance.getPreffrenceValue(GameConstants.noAngryCustomerBoostFirstUse)== 0)
            {
                GameEconomy.instance.setPreffrenceValue(GameConstants.noAngryCustomerBoostFirstUse, 1);
                Tutorial.instance.MoveHandOnPositionAndClick(gameObject);
                isFirstTry = true;
            }
            else
            {
                isFirstTry = false;
            }
            GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            GetComponent<Image>().sprite = changeImage;
            transform.GetChild(1).gameObject.SetActive(true);
            unlocked = true;
        }
        priceOfBoost = GameEconomy.instance.priceOfNoAngryBoostPack;

        // Cleared at every Start so the boost is off until the player activates it in this scene.
        GameEconomy.instance.setPreffrenceValue(GameConstants.noAngryCustomer, 0);
    }

    public override void updateBoosts()
    {
        numberOfBoostsAvailable = GameEconomy.instance.SET_GET_TOTAL_BOOST_NO_CUSTOMER_ANGRY;
    }
    public override void clickOnBoost()
    {
        SoundManager._instance.buttonSound(1);
        Tutorial.instance.offTutorial();
        // Being active takes priority: any tap then calls unBoostItem.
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
                    // With no stock, BoostsManager runs the purchase and receives isFirstTry.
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
    /// Writes the preference and switches the visuals; the stored count is not decremented here.
    /// </summary>
    public override void boostItem()
    {
        GameEconomy.instance.setPreffrenceValue(GameConstants.noAngryCustomer, 1);
        boostItemCommon();

    }



    public override void unBoostItem()
    {
        // Re-reads the stored total so the label refreshed by unBoostItemCommon is current.
        numberOfBoostsAvailable = GameEconomy.instance.SET_GET_TOTAL_BOOST_NO_CUSTOMER_ANGRY;
        GameEconomy.instance.setPreffrenceValue(GameConstants.noAngryCustomer, 0);
        unBoostItemCommon();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
