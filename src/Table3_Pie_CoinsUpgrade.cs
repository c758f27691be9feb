/*
 * Sells coin upgrades for the third table's pie in tiers 0 to 2, unlocked once the saved level
 * reaches 44. The tier is saved under a key built from coinsUpgraded and upgradeTable3PieMaker,
 * not under upgradeTable3PieMaker alone. updateStatusOfUpgrade fills the inherited price, gem and
 * advantage fields for the next tier. upgradeClickedItem adds effectFactor to GameEconomy's pie
 * price, saves the tier and refreshes. The pie maker upgrade calls changeCupUpgradeImages to give
 * this button its current pie artwork, and that call refreshes this button too.
 */
using UnityEngine;
using UnityEngine.UI;
public class Table3_Pie_CoinsUpgrade : Table3_Upgrades
{
    // Use this for initialization
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(clickOnUpgrade);
        updateStatusOfUpgrade();
    }

    public override void updateStatusOfUpgrade()
    {
        // A saved level below 44 locks the button and shows 45 as the unlock level.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 44)
        {
            unlockLevelNumber = 45;
            lockUpgradeHandling();
        }
        else
        {
            isUnlocked = true;
            // Tier 0 costs 2000 coins or 133 gems (2000 / 15, truncated) and lifts the pie price
            // by 2.
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.coinsUpgraded + GameConstants.upgradeTable3PieMaker) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 2000;
                requiredGems =priceOfUpgrade/15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_PIE;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_PIE + 2;
                effectFactor = 2;
                quantityTo = 1;
                quantityFrom = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.coinsUpgraded + GameConstants.upgradeTable3PieMaker) == 1)
            {
                // Tier 1 costs 2800 coins or 186 gems and again adds 2 to the price.
                unlockedNumber = 2;
                priceOfUpgrade = 2800;
                requiredGems =priceOfUpgrade/15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_PIE;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_PIE + 2;
                effectFactor = 2;
                changeStatusOfUpgradeItem(false);
                quantityTo = 1;
               quantityFrom = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.coinsUpgraded + GameConstants.upgradeTable3PieMaker) == 2)
            {
                // Final tier: true is passed and the price fields keep their earlier values.
                unlockedNumber = 3;
                changeStatusOfUpgradeItem(true);
            }
        }
    }

    void changeStatusOfUpgradeItem(bool status)
    {
        if (isUnlocked)
        {
            base.changeStatusOfUpgradeItem(status);
        }
    }
    /// <summary>
    /// Puts the given sprite on this button's Image and into every slot of the inherited
    /// upgradeImages. It then recomputes the status so the normal refresh uses the new artwork.
    /// </summary>
    public void changeCupUpgradeImages(Sprite pie)
    {
        transform.GetComponent<Image>().sprite = pie;
        for (int i = 0; i < upgradeImages.Length; i++)
        {
            upgradeImages[i] = pie;
        }
        updateStatusOfUpgrade();
    }

    public override void upgradeClickedItem()
    {
        // The price is raised and the tier saved before the refresh, which reads the saved tier to
        // pick the next offer.
        GameEconomy.instance.PRICE_OF_TABLE_3_PIE += effectFactor;
        GameEconomy.instance.setPreffrenceValue(GameConstants.coinsUpgraded + GameConstants.upgradeTable3PieMaker, unlockedNumber);
        updateStatusOfUpgrade();

    }
}
