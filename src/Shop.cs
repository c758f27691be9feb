/*
 * Shop screen logic. Booster purchases spend gems and hand one pack to the matching booster total,
 * while in-app buttons send a product id to IAP_Manager.PurchaseItem with this object passed
 * along. PurchaseSuccessful maps each id to coins, gems, a bundle or the remove-ads flag. Every
 * change to currency is redrawn through the upgrades UI when one is assigned, otherwise through
 * the table. Booster labels are filled at Start and refreshed after each change to a booster
 * total.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Shop : MonoBehaviour, Zalvilin_InAPP
{
    [Header("GameObject")]
    public GameObject removeAdsButton;

    public GameObject[] gemsAndCoins;
    public GameObject freeCoinsButton;
    public GameObject infoDialogue;

    [Header("Managers")]
    public UpgradesAndLevelUI ui;

    public Table table;
    public Text infoText;
    public Text[] boostersText;
    public Text[] buyButtonPriceText;
    public string[] inAppIds;
    public Sprite[] whiteAndBlackSprites;
    public Image[] coinsAndGemsImages;
    

    private void Start()
    {
        // Label order is 0 instant cook, 1 no burn, 2 no angry customers, 3 double coins; each
        // later refresh writes to the same index.
        offButtonOfRemoveAds();
        assignPricesFun();
        boostersText[0].text = GameEconomy.instance.SET_GET_TOTAL_BOOST_INSTANT_COOK.ToString();
        boostersText[1].text = GameEconomy.instance.SET_GET_TOTAL_BOOST_NO_BURN.ToString();
        boostersText[2].text = GameEconomy.instance.SET_GET_TOTAL_BOOST_NO_CUSTOMER_ANGRY.ToString();
        boostersText[3].text = GameEconomy.instance.SET_GET_TOTAL_BOOST_DOUBLE_COINS.ToString();
    }

    public void clickOnBoostInfo(string info)
    {
        infoText.text = info;
        SoundManager._instance.buttonSound(1);
        SoundManager._instance.popUpSound(1);
        // The parent and the dialogue are activated before the tween so the pop, 1.2 then 1 over
        // 0.2 s each, is visible.
        infoDialogue.transform.parent.gameObject.SetActive(true);
        infoDialogue.SetActive(true);
        infoDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), .2f).OnComplete(() =>
        {
            infoDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), .2f);
        });
    }

    public void assignPricesFun()
    {
        // Reachability only shows that a network route exists. With one, label x shows the
        // currency code and localized price of inAppIds[x], so inAppIds must be at least as long
        // as buyButtonPriceText and the store controller must already be set up. Without one,
        // every label reads "Buy".
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            for (int x = 0; x < buyButtonPriceText.Length; x++)
            {
                buyButtonPriceText[x].text =
                    IAP_Manager.m_StoreController.products.WithID(inAppIds[x]).metadata.isoCurrencyCode.ToString() +
                    " " +
                    IAP_Manager.m_StoreController.products.WithID(inAppIds[x]).metadata.localizedPrice.ToString();
            }
        }
        else
        {
            for (int x = 0; x < buyButtonPriceText.Length; x++)
            {
                buyButtonPriceText[x].text = "Buy";
            }
        }
    }

    public void clickOnOKbutton()
    {
        SoundManager._instance.buttonSound(1);
        SoundManager._instance.popUpSound(1);
        // The dialogue is hidden only after both 0.2 s tween steps finish, so it stays on screen
        // through the 0.4 s animation.
        infoDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), .2f).OnComplete(() =>
        {
            infoDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), .2f).OnComplete(() =>
            {
                infoDialogue.transform.parent.gameObject.SetActive(false);
                infoDialogue.SetActive(false);
            });
        });
    }

    public void buyInstantBoost(int price)
    {
        SoundManager._instance.buttonSound(1);
        // The check includes equality: with 50 gems a price of 50 succeeds and leaves 0.
        if (price <= GameEconomy.instance.SET_GET_TOTAL_GEMS_OF_GAME)
        {
            GameEconomy.instance.SUBTRACT_TOTAL_GEMS_OF_GAME(price);
            // The booster setter adds one pack to the stock; the label is then refreshed from the
            // total.
            GameEconomy.instance.SET_GET_TOTAL_BOOST_INSTANT_COOK = GameEconomy.instance.instantBoostPack;
            boostersText[0].text = GameEconomy.instance.SET_GET_TOTAL_BOOST_INSTANT_COOK.ToString();
        }
        else
        {
            // With too few gems nothing is spent; the shop switches to panel index 2 instead.
            clickOnEnableMode(2);
        }

        // Gems are redrawn on both paths, whether or not the purchase went through.
        showGems();
    }

    /// <summary>
    /// Same flow as buyInstantBoost, updating the no-burn stock and label 1.
    /// </summary>
    public void buyNoBurntBoost(int price)
    {
        SoundManager._instance.buttonSound(1);
        if (price <= GameEconomy.instance.SET_GET_TOTAL_GEMS_OF_GAME)
        {
            GameEconomy.instance.SUBTRACT_TOTAL_GEMS_OF_GAME(price);
            GameEconomy.instance.SET_GET_TOTAL_BOOST_NO_BURN =
                GameEconomy.instance.noBurntBoostPack;
            boostersText[1].text = GameEconomy.instance.SET_GET_TOTAL_BOOST_NO_BURN.ToString();
        }
        else
        {
            clickOnEnableMode(2);
        }

        showGems();
    }

    /// <summary>
    /// Same flow, updating the no-angry-customer stock and label 2.
    /// </summary>
    public void buyNoAngryCustomerBoost(int price)
    {
        SoundManager._instance.buttonSound(1);
        if (price <= GameEconomy.instance.SET_GET_TOTAL_GEMS_OF_GAME)
        {
            GameEconomy.instance.SUBTRACT_TOTAL_GEMS_OF_GAME(price);
            GameEconomy.instance.SET_GET_TOTAL_BOOST_NO_CUSTOMER_ANGRY =
                GameEconomy.instance.noAngryBoostPack;
            boostersText[2].text = GameEconomy.instance.SET_GET_TOTAL_BOOST_NO_CUSTOMER_ANGRY.ToString();
        }
        else
        {
            clickOnEnableMode(2);
        }

        showGems();
    }

    /// <summary>
    /// Same flow, updating the double-coins stock and label 3.
    /// </summary>
    public void buydoubleCurrencyBoost(int price)
    {
        SoundManager._instance.buttonSound(1);
        if (price <= GameEconomy.instance.SET_GET_TOTAL_GEMS_OF_GAME)
        {
            GameEconomy.instance.SUBTRACT_TOTAL_GEMS_OF_GAME(price);
            GameEconomy.instance.SET_GET_TOTAL_BOOST_DOUBLE_COINS =
                GameEconomy.instance.doubeleCoinsBoostPack;
            boostersText[3].text = GameEconomy.instance.SET_GET_TOTAL_BOOST_DOUBLE_COINS.ToString();
        }
        else
        {
            clickOnEnableMode(2);
        }

        showGems();
    }

    /// <summary>
    /// Exactly one panel is shown, the one at index number, and its tab image gets sprite 0 while
    /// every other tab gets sprite 1. A number outside the range hides them all. coinsAndGemsImages
    /// must be at least as long as gemsAndCoins.
    /// </summary>
    public void clickOnEnableMode(int number)
    {
        SoundManager._instance.buttonSound(1);
        for (int index = 0; index < gemsAndCoins.Length; index++)
        {
            if (number == index)
            {
                coinsAndGemsImages[index].sprite = whiteAndBlackSprites[0];
                gemsAndCoins[index].SetActive(true);
            }
            else
            {
                coinsAndGemsImages[index].sprite = whiteAndBlackSprites[1];
                gemsAndCoins[index].SetActive(false);
            }
        }
    }

    public void offButtonOfRemoveAds()
    {
        // Skipped when no button is assigned.
        if (removeAdsButton != null)
        {
            // The saved flag is 0 until ads are removed. The white branch only sets the colour and
            // does not re-enable the Button component.
            if (PlayerPrefs.GetInt(GameConstants.isRemoveAds, 0) == 0)
            {
                removeAdsButton.GetComponent<Image>().color = Color.white;
            }
            else
            {
                removeAdsButton.GetComponent<Image>().color = Color.gray;
                removeAdsButton.GetComponent<Button>().enabled = false;
            }
        }
    }

    public void rewardOnRewardedVideo()
    {
        // Hands 10 to the gem setter and then hides the free button, so the reward is not offered
        // again while the button stays hidden.
        GameEconomy.instance.SET_GET_TOTAL_GEMS_OF_GAME = 10;
        showGems();
        SoundManager._instance.coinsAddSound(1);
        freeCoinsButton.SetActive(false);
    }

    #region InAPP

    public void BuyCoins500()
    {
        SoundManager._instance.buttonSound(1);
        // Each buy method only plays a sound and starts the store request; no reward is given
        // here. Rewards arrive through PurchaseSuccessful.
        IAP_Manager.PurchaseItem(GameConstants.coinPackOf500, this);
    }

    public void buyBundle(string id)
    {
        SoundManager._instance.buttonSound(1);
        IAP_Manager.PurchaseItem(id, this);
    }

    public void BuyCoins1000()
    {
        SoundManager._instance.buttonSound(1);
        IAP_Manager.PurchaseItem(GameConstants.coinPackOf1000, this);
    }

    public void BuyCoins2000()
    {
        SoundManager._instance.buttonSound(1);
        IAP_Manager.PurchaseItem(GameConstants.coinPackOf2000, this);
    }

    public void BuyCoins1500()
    {
        SoundManager._instance.buttonSound(1);
        IAP_Manager.PurchaseItem(GameConstants.coinPackOf1500, this);
    }

    public void BuyGems100()
    {
        SoundManager._instance.buttonSound(1);
        IAP_Manager.PurchaseItem(GameConstants.gemsPackOf100, this);
    }

    public void BuyGems750()
    {
        SoundManager._instance.buttonSound(1);
        IAP_Manager.PurchaseItem(GameConstants.gemsPackOf750, this);
    }

    public void BuyGems250()
    {
        SoundManager._instance.buttonSound(1);
        IAP_Manager.PurchaseItem(GameConstants.gemsPackOf250, this);
    }

    public void BuyGems500()
    {
        SoundManager._instance.buttonSound(1);
        IAP_Manager.PurchaseItem(GameConstants.gemsPackOf500, this);
    }

    public void BuyRemoveAds()
    {
        SoundManager._instance.buttonSound(1);
        IAP_Manager.PurchaseItem(GameConstants.removeAds, this);
    }

    /// <summary>
    /// Each product id maps to a fixed reward. The id is compared with Equals, so a null sku
    /// throws, and an id that matches no branch changes nothing.
    /// </summary>
    public void PurchaseSuccessful(string sku)
    {
        //adding currency based on purchase
        if (sku.Equals(GameConstants.coinPackOf500))
        {
            addCoinsInEconomy(500);
        }
        else if (sku.Equals(GameConstants.coinPackOf1000))
        {
            addCoinsInEconomy(1000);
        }
        else if (sku.Equals(GameConstants.coinPackOf1500))
        {
            addCoinsInEconomy(1500);
        }
        else if (sku.Equals(GameConstants.coinPackOf2000))
        {
            addCoinsInEconomy(2000);
        }

        else if (sku.Equals(GameConstants.gemsPackOf100))
        {
            addGemsInEconomy(100);
        }
        else if (sku.Equals(GameConstants.gemsPackOf250))
        {
            addGemsInEconomy(250);
        }
        else if (sku.Equals(GameConstants.gemsPackOf500))
        {
            addGemsInEconomy(500);
        }
        else if (sku.Equals(GameConstants.gemsPackOf750))
        {
            addGemsInEconomy(750);
        }

        else if (sku.Equals(GameConstants.removeAds))
        {
            PlayerPrefs.SetInt(GameConstants.isRemoveAds, 1);
            offButtonOfRemoveAds();
        }

        else if (sku.Equals(GameConstants.inAppStarterPack))
        {
            // The arguments are coins, gems, instant cook, no burn, no angry customers and double
            // coins. For example, the mega pack gives 550 coins, 0 gems and 12, 12, 13 and 12
            // boosters.
            giveBundleStuffOnBuy(60, 0, 1, 1, 1, 1);
        }

        else if (sku.Equals(GameConstants.inAppSuperStarterPack))
        {
            giveBundleStuffOnBuy(60, 60, 1, 1, 1, 1);
        }

        else if (sku.Equals(GameConstants.inAppEconomyPack))
        {
            giveBundleStuffOnBuy(250, 0, 5, 5, 5, 5);
        }

        else if (sku.Equals(GameConstants.inAppSuperEconomyPack))
        {
            giveBundleStuffOnBuy(250, 250, 5, 5, 5, 5);
        }

        else if (sku.Equals(GameConstants.inAppMegaPack))
        {
            giveBundleStuffOnBuy(550, 0, 12, 12, 13, 12);
        }

        else if (sku.Equals(GameConstants.inAppSuperMegaPack))
        {
            giveBundleStuffOnBuy(550, 1000, 12, 12, 13, 12);
        }

        else if (sku.Equals(GameConstants.inAppWorldFamusPack))
        {
            giveBundleStuffOnBuy(2000, 0, 24, 24, 25, 24);
        }

        else if (sku.Equals(GameConstants.inAppSuperWorldFamusPack))
        {
            giveBundleStuffOnBuy(2000, 2000, 24, 24, 25, 24);
        }
    }

    private void giveBundleStuffOnBuy(int coins, int gems, int instCook, int stopBurner, int noAngry,
        int doubleCoins)
    {
        // Each count goes to its booster setter in the same way a single purchase hands over one
        // pack. The labels are then reread from the totals.
        GameEconomy.instance.SET_GET_TOTAL_BOOST_INSTANT_COOK = instCook;
        GameEconomy.instance.SET_GET_TOTAL_BOOST_NO_BURN = stopBurner;
        GameEconomy.instance.SET_GET_TOTAL_BOOST_NO_CUSTOMER_ANGRY = noAngry;
        GameEconomy.instance.SET_GET_TOTAL_BOOST_DOUBLE_COINS = doubleCoins;
        addCoinsInEconomy(coins);
        addGemsInEconomy(gems);
        boostersText[0].text = GameEconomy.instance.SET_GET_TOTAL_BOOST_INSTANT_COOK.ToString();
        boostersText[1].text = GameEconomy.instance.SET_GET_TOTAL_BOOST_NO_BURN.ToString();
        boostersText[2].text = GameEconomy.instance.SET_GET_TOTAL_BOOST_NO_CUSTOMER_ANGRY.ToString();
        boostersText[3].text = GameEconomy.instance.SET_GET_TOTAL_BOOST_DOUBLE_COINS.ToString();
        // Every bundle also sets the remove-ads flag and greys out its button.
        PlayerPrefs.SetInt(GameConstants.isRemoveAds, 1);
        offButtonOfRemoveAds();
    }

    /// <summary>
    /// Nothing is changed before the store request is made, so a failed purchase needs no rollback.
    /// </summary>
    public void PurchaseFailed(string sku)
    {
    }

    private void addCoinsInEconomy(int coins)
    {
        SoundManager._instance.coinsAddSound(1);
        GameEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME = coins;
        // If neither the upgrades UI nor the table is assigned, the coins are still handed to the
        // economy but nothing is redrawn.
        if (ui != null)
        {
            ui.showCoins();
        }
        else if (table != null)
        {
            table.showCoins();
        }
    }

    private void addGemsInEconomy(int gems)
    {
        SoundManager._instance.coinsAddSound(1);
        // A bundle with zero gems still comes through here and plays the coin sound.
        GameEconomy.instance.SET_GET_TOTAL_GEMS_OF_GAME = gems;
        showGems();
    }

    /// <summary>
    /// Refreshes the gems on the upgrades UI if present, else on the table, as the shop can be
    /// opened from either.
    /// </summary>
    private void showGems()
    {
        if (ui != null)
        {
            ui.showGems();
        }
        else if (table != null)
        {
            table.showGems();
        }
    }

    #endregion
}
