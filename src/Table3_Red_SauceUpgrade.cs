/*
 * Sells the third table's red sauce price upgrade in three tiers saved under
 * upgradeTable3RedSauce. It is locked until the saved level reaches 54 and shows 55 until then.
 * updateStatusOfUpgrade sets the offer for the next tier. changeStatusOfUpgradeItem points
 * ProductsGame's red sauce order sprite at the tier's image and passes the status on.
 * upgradeClickedItem saves the tier, raises the red sauce price by effectFactor and refreshes.
 */
using UnityEngine;
using UnityEngine.UI;
public class Table3_Red_SauceUpgrade : Table3_Upgrades
{
    /// <summary>
    /// Read at unlockedNumber - 1, so three sprites are needed.
    /// </summary>
    public Sprite[] upgradeOrderImages;
    // Use this for initialization
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(clickOnUpgrade);
        updateStatusOfUpgrade();
    }
    public override void updateStatusOfUpgrade()
    {
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 54)
        {
            unlockLevelNumber = 55;
            lockUpgradeHandling();

        }
        else
        {
            isUnlocked = true;
            // Tier 0 costs 1300 coins or 86 gems and adds 1 to the price.
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3RedSauce) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 1300;
                requiredGems = priceOfUpgrade/15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_RED_SAUCE;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_RED_SAUCE + 1;
                quantityFrom = 1;
                quantityTo = 1;
                effectFactor = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3RedSauce) == 1)
            {
                // Tier 1 costs 1800 coins or 120 gems.
                unlockedNumber = 2;
                priceOfUpgrade = 1800;
                requiredGems = priceOfUpgrade/15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_RED_SAUCE;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_RED_SAUCE + 1;
                quantityFrom = 1;
                quantityTo = 1;
                effectFactor = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3RedSauce) == 2)
            {
                // Final tier passes true; any other stored value leaves the fields as they were.
                unlockedNumber = 3;
                changeStatusOfUpgradeItem(true);
            }
        }
    }

    void changeStatusOfUpgradeItem(bool status)
    {
        if (isUnlocked)
        {
            ProductsGame.instance.table3RedSauceSprite = upgradeOrderImages[unlockedNumber - 1];
            base.changeStatusOfUpgradeItem(status);
        }
    }
    public override void upgradeClickedItem()
    {
        // The tier is saved before the refresh so the next offer is computed from it.
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable3RedSauce, unlockedNumber);
        GameEconomy.instance.PRICE_OF_TABLE_3_RED_SAUCE+=effectFactor;
        updateStatusOfUpgrade();
    }
}
