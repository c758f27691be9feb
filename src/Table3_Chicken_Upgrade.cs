/*
 * Runs the chicken price upgrade tile on table 3, which has two paid tiers and then a maxed state.
 * Start hooks the button to the inherited click handler and calls updateStatusOfUpgrade, which
 * reads the stored level and purchase count and fills the shared base fields for the tier on
 * offer. upgradeClickedItem saves the new count, raises the chicken price and refreshes, so the
 * tile moves to the next tier.
 */
using UnityEngine;
using UnityEngine.UI;

public class Table3_Chicken_Upgrade : Table3_Upgrades {

    // Use this for initialization
    void Start ()
    {
        GetComponent<Button>().onClick.AddListener(clickOnUpgrade);
        updateStatusOfUpgrade();
    }
	
	public override void updateStatusOfUpgrade()
    {
        // A stored level below 42 keeps the tile locked, and 42 or more opens it.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 42)
        {
            unlockLevelNumber = 43;
            lockUpgradeHandling();
        }
        else
        {
            isUnlocked = true;
            // The stored count is the number of tiers bought. 0 offers tier 1 at 1900 coins, 1
            // offers tier 2 at 2750, and 2 is maxed and passes true instead of false. Any other
            // value matches no branch, so the fields keep their old values.
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Chicken) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 1900;
                requiredGems = priceOfUpgrade/15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_CHICKEN;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_CHICKEN + 1;
                quantityFrom = 1;
                quantityTo = 1;
                effectFactor = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Chicken) == 1)
            {
                unlockedNumber = 2;
                priceOfUpgrade = 2750;
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_CHICKEN;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_CHICKEN + 1;
                quantityFrom = 1;
                quantityTo = 1;
                effectFactor = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Chicken) == 2)
            {
                unlockedNumber = 3;
                changeStatusOfUpgradeItem(true);
            }
        }
    }

    /// <summary>
    /// Hides the base method and forwards only while isUnlocked is set.
    /// </summary>
    void changeStatusOfUpgradeItem(bool status)
    {
        if (isUnlocked)
        {
            base.changeStatusOfUpgradeItem(status);
        }
    }

    /// <summary>
    /// Puts the given sprite on this button's Image and in every slot of upgradeImages, then
    /// refreshes so the base redraws with it.
    /// </summary>
    public void changeChickenUpgradeImages(Sprite chicken)
    {
        transform.GetComponent<Image>().sprite = chicken;
        for(int i=0; i<upgradeImages.Length; i++)
        {
            upgradeImages[i] = chicken;
        }
        updateStatusOfUpgrade();
    }

    public override void upgradeClickedItem()
    {
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable3Chicken, unlockedNumber);
        GameEconomy.instance.PRICE_OF_TABLE_3_CHICKEN += effectFactor;
        updateStatusOfUpgrade();
    }
}
