/*
 * Runs the juice price upgrade on table 3, which unlocks from stored level 40. Each tier adds 2 to
 * the juice price, at 2000 coins and then 3100. Its count is stored under a key built from
 * coinsUpgraded and upgradeTable3Juicer, while the juicer machine tile uses upgradeTable3Juicer
 * alone. changeGlassUpgradeImages lets the juicer machine tile swap the glass picture and refresh
 * this one.
 */
using UnityEngine;
using UnityEngine.UI;

public class Table3_Glass_CoinsUpgrade : Table3_Upgrades {

	// Use this for initialization
	void Start () {
        GetComponent<Button>().onClick.AddListener(clickOnUpgrade);
        updateStatusOfUpgrade();
    }

    public override void updateStatusOfUpgrade()
    {
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 40)
        {
            unlockLevelNumber = 41;
            lockUpgradeHandling();
        }
        else
        {
            isUnlocked = true;
            // A count of 0 offers tier 1, 1 offers tier 2 and 2 is maxed. Values above 2 match no
            // branch.
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.coinsUpgraded + GameConstants.upgradeTable3Juicer) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 2000;
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_JUICE;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_JUICE + 2;
                effectFactor = 2;
                quantityFrom = 1;
                quantityTo = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.coinsUpgraded + GameConstants.upgradeTable3Juicer) == 1)
            {
                unlockedNumber = 2;
                priceOfUpgrade = 3100;
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_JUICE;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_JUICE + 2;
                effectFactor = 2;
                changeStatusOfUpgradeItem(false);
                quantityFrom = 1;
                quantityTo = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.coinsUpgraded + GameConstants.upgradeTable3Juicer) == 2)
            {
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
    /// Sets this button's Image and overwrites every entry of upgradeImages with the same sprite,
    /// keeping the array's length. It then refreshes so the base redraws with the new sprite.
    /// </summary>
    public void changeGlassUpgradeImages(Sprite glass)
    {
        transform.GetComponent<Image>().sprite = glass;
        for (int i = 0; i < upgradeImages.Length; i++)
        {
            upgradeImages[i] = glass;
        }
        updateStatusOfUpgrade();
    }

    public override void upgradeClickedItem()
    {
        // The order of these two lines does not matter, because effectFactor was already set by
        // the last refresh. The refresh then moves to the next tier.
        GameEconomy.instance.PRICE_OF_TABLE_3_JUICE += effectFactor;
        GameEconomy.instance.setPreffrenceValue(GameConstants.coinsUpgraded + GameConstants.upgradeTable3Juicer, unlockedNumber);
        updateStatusOfUpgrade();        
    }    
}
