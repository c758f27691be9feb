/*
 * No-burn boost button. Start loads the stored count, unlocks from level 11, flags the first try
 * with a tutorial hand and resets the noBurnStove preference to 0. Tapping an inactive boost with
 * stock writes 1 to the preference. With no stock the tap goes to BoostsManager's purchase flow.
 * Tapping an active boost writes 0 and restores the idle visual.
 */
using UnityEngine.UI;
using PathologicalGames;
using DG.Tweening;
using GameAnalyticsSDK;
using UnityEngine;

public class SaveBurnBoost : Boosts
{
    // Use this for initialization
    void Start()
    {
        numberOfBoostsAvailable = GameEconomy.instance.SET_GET_TOTAL_BOOST_NO_BURN;
        // Exactly 0 shows "+"; any other count is printed.
        if (numberOfBoostsAvailable == 0)
        {
            textForNumberOfBoosts.text = "+";
        }
        else
        {
            textForNumberOfBoosts.text = numberOfBoostsAvailable.ToString();
        }
        // Example: level 10 leaves the button locked, while level 11 unlocks it.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 11)
        {
            unlocked = false;
        }
        else
        {
            // Marked as used immediately, so isFirstTry and the tutorial hand occur in one session
            // only.
            if(GameEconomy.instance.getPreffrenceValue(GameConstants.noBurnBoostFirstUse) == 0)
            {
                GameEconomy.instance.setPreffrenceValue(GameConstants.noBurnBoostFirstUse, 1);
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
        priceOfBoost = GameEconomy.instance.priceOfNoBurntBoostPack;
        // Each Start turns the boost off, whatever value was saved before.
        GameEconomy.instance.setPreffrenceValue(GameConstants.noBurnStove, 0);
    }
    public override void updateBoosts()
    {
        numberOfBoostsAvailable = GameEconomy.instance.SET_GET_TOTAL_BOOST_NO_BURN;
    }
    public override void clickOnBoost()
    {
        SoundManager._instance.buttonSound(1);
        Tutorial.instance.offTutorial();
        // An active boost is switched off by any tap, before the lock or stock is checked.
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
                    // The purchase goes to BoostsManager with isFirstTry when the stock is 0.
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
    /// Only the preference and the visuals change; the stored count is untouched.
    /// </summary>
    public override void boostItem()
    {
        GameEconomy.instance.setPreffrenceValue(GameConstants.noBurnStove, 1);
        boostItemCommon();
    }


    public override void unBoostItem()
    {
        // The stored total is re-read so the refreshed label matches GameEconomy.
        numberOfBoostsAvailable = GameEconomy.instance.SET_GET_TOTAL_BOOST_NO_BURN;
        GameEconomy.instance.setPreffrenceValue(GameConstants.noBurnStove, 0);
        unBoostItemCommon();
    }
}
