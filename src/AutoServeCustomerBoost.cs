/*
 * Drives one power-up button that auto-serves cooked items. Start reads the stored boost count and
 * the unlock flag, styles the button, and in the session where the first-use key is first written
 * it pauses the game and highlights a free offer. clickOnPowerUp sends a tap to one of four
 * places: the free offer, a direct activation from stock, a gem purchase dialogue, or a
 * locked-info dialogue. The dialogue setup writes buyStatus and clickOnOkButton reads it to finish
 * the purchase, and boostItem then calls PowerUp. Time.timeScale drops to 0 once a dialogue
 * finishes opening and returns to 1 on confirm, close or activation.
 */
using UnityEngine.UI;
using PathologicalGames;
using DG.Tweening;
using GameAnalyticsSDK;
using UnityEngine;

public class AutoServeCustomerBoost : MonoBehaviour
{
    /// <summary>
    /// Receives the autoServePowerUpisActive call from boostItem.
    /// </summary>
    public PowerUp powerUp;

    public GameObject infoDialogue, buyDialogue, shopDialogue;
    public GameObject buyGemsButton, buyBoostButton, buyFreeButton;
    public GameObject moreCoinsRequiredObject, dialogueInformationPart;

    /// <summary>
    /// Gems charged per activation when no stored boosts remain; it is compared against the gem
    /// total when the buy dialogue is built.
    /// </summary>
    public int priceOfPowerUp;

    public Text infoText;
    public Text buyInfoText, priceText, textOfInformation;
    public Text textForNumberOfBoosts;

    public bool isUnlocked, isActive;
    /// <summary>
    /// 0 means OK confirms a purchase (enough gems, or the free offer); 1 means the player is short
    /// of gems and OK opens the shop. Written by clickOnPowerUp and FreeBoost, read by
    /// clickOnOkButton.
    /// </summary>
    public int buyStatus;

    /// <summary>
    /// Local copy of the stored count; boostItem decrements it together with the GameEconomy total.
    /// </summary>
    public int numberOfBoostAvailable;
    public GameObject Particles, HighlightBG;

    /// <summary>
    /// True only after Start wrote the first-use key in this session; cleared when OK confirms with
    /// buyStatus 0, so that one confirmation costs 0 gems.
    /// </summary>
    bool isFreeForUse;
    // Use this for initialization
    void Start()
    {
        numberOfBoostAvailable = GameEconomy.instance.SET_GET_TOTAL_BOOST_AUTO_SERVE_CUSTOMER;
        // A count below 1 shows "+" because a tap will lead to the purchase dialogue rather than a
        // direct activation.
        if (numberOfBoostAvailable < 1)
        {
            textForNumberOfBoosts.text = "+";
        }
        else
        {
            textForNumberOfBoosts.text = numberOfBoostAvailable.ToString();
        }
        // Only a stored 1 counts as unlocked; a missing key defaults to 0 and stays locked.
        if (PlayerPrefs.GetInt(GameConstants.isautoServeCustomersUnlocked, 0) == 1)
        {
            isUnlocked = true;
        }
        else
        {
            isUnlocked = false;
        }
        if (isUnlocked)
        {
            // The key is set to 1 before the offer is taken, so later sessions never offer the
            // free use again, even if the player never claims it.
            if(PlayerPrefs.GetInt(GameConstants.autoServeBoostFirstUse,0) == 0)
            {
                PlayerPrefs.SetInt(GameConstants.autoServeBoostFirstUse, 1);
                isFreeForUse = true;
                HighlightBG.SetActive(true);
                buyFreeButton.SetActive(true);
                // Freezes gameplay while the highlighted free button waits; FreeBoost sets the
                // scale back to 1 when tapped.
                Time.timeScale = 0;
            }
            isUnlocked = true;
            // An opaque white tint shows the unlocked button, while the locked branch makes it
            // fully transparent and disables the Button so no taps arrive.
            GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            
            // Child 1 is the idle visual; boostItem swaps it for child 0 on activation.
            transform.GetChild(1).gameObject.SetActive(true);
            PlayerPrefs.SetInt(GameConstants.isautoServeCustomersUnlocked, 1);
            

        }
        else
        {
            GetComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
            GetComponent<Button>().enabled = false;
        }
    }

    /// <summary>
    /// Checks run in this order: free offer, lock state, stock. With no stock and the boost
    /// inactive it builds the buy dialogue. With stock it activates directly. While the boost is
    /// active a tap only plays sounds.
    /// </summary>
    public void clickOnPowerUp()
    {
        SoundManager._instance.buttonSound(1);
        if(isFreeForUse)
        {
            FreeBoost();
        }
        else
        {
            SoundManager._instance.popDownSound(1);
            if (isUnlocked)
            {
                if (numberOfBoostAvailable < 1)
                {
                    if (!isActive)
                    {
                        // Example: price 50 with 30 gems fails this test, so the else branch shows
                        // "Need 20", shows the get-gems button and sets buyStatus 1.
                        if (priceOfPowerUp <= GameEconomy.instance.SET_GET_TOTAL_GEMS_OF_GAME)
                        {
                            textOfInformation.text = string.Empty;

                            priceText.text = priceOfPowerUp.ToString();
                            priceText.gameObject.SetActive(true);

                            moreCoinsRequiredObject.SetActive(false);
                            buyGemsButton.SetActive(false);
                            buyBoostButton.SetActive(true);
                            buyStatus = 0;
                            buyInfoText.text = "Auto Serve Cooked items!";
                        }
                        else
                        {
                            int needMoreGems = priceOfPowerUp - GameEconomy.instance.SET_GET_TOTAL_GEMS_OF_GAME;
                            textOfInformation.text = "Need " + needMoreGems;
                            moreCoinsRequiredObject.SetActive(true);
                            buyGemsButton.SetActive(true);
                            buyBoostButton.SetActive(false);
                            buyStatus = 1;
                            buyInfoText.text = "Auto Serve Cooked items! \n Out of Gems!";
                        }
                        dialogueInformationPart.SetActive(true);
                        buyDialogue.transform.parent.gameObject.SetActive(true);
                        buyDialogue.SetActive(true);

                        // Pop animation of 1.2 then 1.0 scale, 0.2 s each. The pause comes only
                        // after the second tween, because DOTween runs on scaled time by default
                        // and pausing earlier would freeze the animation.
                        buyDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
                         {
                             buyDialogue.transform.DOScale(new Vector3(1.0f, 1.0f, 1.0f), 0.2f).OnComplete(() =>
                              {
                                  Time.timeScale = 0;
                              });

                         });
                    }
                }
                else
                {
                    if (!isActive)
                    {
                        boostItem();
                    }
                }
            }
            else
            {
                infoText.text = "Unlocks at Level 18";
                showInformation();
            }
        }  
    }

    /// <summary>
    /// Shows the locked-info dialogue with the same pop animation, after turning off the tutorial;
    /// unlike the buy dialogue it does not pause the game.
    /// </summary>
    void showInformation()
    {
        Tutorial.instance.offTutorial();
        infoDialogue.transform.parent.gameObject.SetActive(true);
       
        infoDialogue.SetActive(true);
        infoDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
        {
            infoDialogue.transform.DOScale(new Vector3(1.0f, 1.0f, 1.0f), 0.2f);
        });


    }

    /// <summary>
    /// Unpauses first so the pop tween can play. It shows a price of 0, hides both buy buttons and
    /// leaves buyStatus 0, so the OK button confirms for free. It pauses again when the animation
    /// ends.
    /// </summary>
    void FreeBoost()
    {
        Time.timeScale = 1;
        textOfInformation.text = string.Empty;

        priceText.text = "0";
        priceText.gameObject.SetActive(true);

        moreCoinsRequiredObject.SetActive(false);
        buyGemsButton.SetActive(false);
        buyBoostButton.SetActive(false);
        buyStatus = 0;
        buyInfoText.text = "Auto Serve Cooked items!";
        dialogueInformationPart.SetActive(true);
        buyDialogue.transform.parent.gameObject.SetActive(true);
        buyDialogue.SetActive(true);

        buyDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
        {
            buyDialogue.transform.DOScale(new Vector3(1.0f, 1.0f, 1.0f), 0.2f).OnComplete(() =>
            {
                Time.timeScale = 0;
            });

        });
        SoundManager._instance.powerUpActiveSound(1);
    }
    /// <summary>
    /// buyStatus 0 spends priceOfPowerUp gems (none for the free first use) and activates; any
    /// other value opens the shop dialogue.
    /// </summary>
    public void clickOnOkButton()
    {
        // Restored before the close tween starts so that clickOnCrossButtn's animation actually
        // runs.
        Time.timeScale = 1;
        Tutorial.instance.offTutorial();
        clickOnCrossButtn(buyDialogue);
        if (buyStatus == 0)
        {
            // Subtracts 0 for the free offer; clearing the flag right after makes every later
            // purchase cost the full price.
            GameEconomy.instance.SUBTRACT_TOTAL_GEMS_OF_GAME(isFreeForUse ? 0 : priceOfPowerUp);
            isFreeForUse = false;
            SoundManager._instance.powerUpActiveSound(1);
            // The buy path is only reached with a stock below 1, so boostItem leaves the stored
            // count untouched and the gems pay for this use.
            boostItem();
            HighlightBG.SetActive(false);
            // Hides the container at once, while the child dialogue's close tween is still
            // running.
            buyDialogue.transform.parent.gameObject.SetActive(false);
        }
        else
        {
            shopDialogue.transform.parent.gameObject.SetActive(true);
            shopDialogue.SetActive(true);

            shopDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
            {
                shopDialogue.transform.DOScale(new Vector3(1.0f, 1.0f, 1.0f), 0.2f);
            });
        }
    }

    /// <summary>
    /// Closes a dialogue with the pop animation, then hides it along with the information part and
    /// the price text. It leaves the parent container and Time.timeScale unchanged.
    /// </summary>
    public void clickOnCrossButtn(GameObject dialogue)
    {
        SoundManager._instance.buttonSound(1);
        SoundManager._instance.popDownSound(1);
        dialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
        {
            dialogue.transform.DOScale(new Vector3(1.0f, 1.0f, 1.0f), 0.2f).OnComplete(() =>
            {
                dialogue.SetActive(false);
                dialogueInformationPart.SetActive(false);
                priceText.gameObject.SetActive(false);
            });
        });
    }

    /// <summary>
    /// Unpauses immediately, then hides the dialogue and its parent once the tween ends.
    /// isFreeForUse is not cleared, so the next tap on the power-up reopens the free offer.
    /// </summary>
    public void clickOnCrossButtonOfDialogue(GameObject dialogue)
    {
        Time.timeScale = 1;
        SoundManager._instance.buttonSound(1);
        SoundManager._instance.popDownSound(1);
        dialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
        {
            dialogue.transform.DOScale(new Vector3(1.0f, 1.0f, 1.0f), 0.2f).OnComplete(() =>
            {
                dialogue.SetActive(false);
                dialogue.transform.parent.gameObject.SetActive(false);
            });
        });
    }

    /// <summary>
    /// Unpauses, spends one stored boost only when the stock is above 0, marks the boost active,
    /// notifies PowerUp and swaps to the active visual.
    /// </summary>
    void boostItem()
    {
        Time.timeScale = 1;
        if (numberOfBoostAvailable > 0)
        {
            GameEconomy.instance.SUBTRACT_TOTAL_BOOST_AUTO_SERVE_CUSTOMER(1);
            numberOfBoostAvailable--;
        }
        isActive = true;
        powerUp.autoServePowerUpisActive();
        transform.GetChild(0).gameObject.SetActive(true);
        transform.GetChild(1).gameObject.SetActive(false);
    }
    /// <summary>
    /// Clearing isActive lets the next tap activate or buy again; the autoServeCustomers preference
    /// is reset to 0.
    /// </summary>
    public void unBoostItem()
    {
        isActive = false;
        PlayerPrefs.SetInt(GameConstants.autoServeCustomers, 0);
        Particles.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {

    }
}
