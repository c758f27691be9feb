/*
 * Double-coins boost button. Start loads the stored count, unlocks from level 17, marks the first
 * try with a tutorial hand and resets the doubleCoins preference to 0. A tap toggles the boost.
 * When inactive with stock, boostItem writes 1 to the preference. With no stock, BoostsManager
 * takes over the purchase. When active, unBoostItem writes 0.
 */
using UnityEngine.UI;
using PathologicalGames;
using DG.Tweening;
using GameAnalyticsSDK;
using UnityEngine;

public class DoubleCoinsBoost : Boosts
{
    // Use this for initialization
    void Start()
    {
        numberOfBoostsAvailable = GameEconomy.instance.SET_GET_TOTAL_BOOST_DOUBLE_COINS;
        // Only exactly 0 shows "+"; any other value is printed as it is.
        if (numberOfBoostsAvailable == 0)
        {
            textForNumberOfBoosts.text = "+";
        }
        else
        {
            textForNumberOfBoosts.text = numberOfBoostsAvailable.ToString();
        }
        // The level is read straight from PlayerPrefs with default 0. Example: level 16 stays
        // locked, level 17 unlocks.
        if (PlayerPrefs.GetInt(GameConstants.levelNumber, 0) < 17)
        {
            unlocked = false;
        }
        else
        {
            // The key is written at once, so isFirstTry is true only in the session that first
            // sees the unlock.
            if(GameEconomy.instance.getPreffrenceValue(GameConstants.doubleCoinsBoostFirstUse) == 0)
            {
                GameEconomy.instance.setPreffrenceValue(GameConstants.doubleCoinsBoostFirstUse, 1);
                isFirstTry = true;
                Tutorial.instance.MoveHandOnPositionAndClick(gameObject);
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
        priceOfBoost = GameEconomy.instance.priceOfDoubeleCoinsBoostPack;
        // Each Start switches the boost off, so a fresh scene begins without it whatever value was
        // saved before.
        GameEconomy.instance.setPreffrenceValue(GameConstants.doubleCoins, 0);
    }
    public override void updateBoosts()
    {
        numberOfBoostsAvailable = GameEconomy.instance.SET_GET_TOTAL_BOOST_DOUBLE_COINS;
    }
    public override void clickOnBoost()
    {
        SoundManager._instance.buttonSound(1);
        Tutorial.instance.offTutorial();
        // isBuy is checked first, so tapping an active boost always turns it off, whatever the
        // lock state or stock.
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
                    // With no stock, purchase handling goes to BoostsManager, with isFirstTry
                    // passed along.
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
    /// Turns the boost on without touching the stored count; only the preference and the visuals
    /// change.
    /// </summary>
    public override void boostItem()
    {
        GameEconomy.instance.setPreffrenceValue(GameConstants.doubleCoins, 1);
        boostItemCommon();
    }


    public override void unBoostItem()
    {
        // The count is re-read from GameEconomy before unBoostItemCommon prints it, so the label
        // shows the current stored total.
        numberOfBoostsAvailable = GameEconomy.instance.SET_GET_TOTAL_BOOST_DOUBLE_COINS;
        GameEconomy.instance.setPreffrenceValue(GameConstants.doubleCoins, 0);
        unBoostItemCommon();
    }
}
