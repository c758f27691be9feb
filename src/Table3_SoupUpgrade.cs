/*
 * Sells the third table's soup price upgrade in three tiers saved under upgradeTable3Soup, opened
 * once the saved level reaches 42. It changes no sprites. updateStatusOfUpgrade sets the next
 * tier's offer. upgradeClickedItem saves the tier, adds effectFactor (2) to GameEconomy's soup
 * price and refreshes.
 */
using UnityEngine.UI;

public class Table3_SoupUpgrade : Table3_Upgrades
{
    // Use this for initialization
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(clickOnUpgrade);
        updateStatusOfUpgrade();
    }
    public override void updateStatusOfUpgrade()
    {
        // A saved level below 42 locks the button and shows 43 as the unlock level.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 42)
        {
            unlockLevelNumber = 43;
            lockUpgradeHandling();

        }
        else
        {
            isUnlocked = true;
            // Tier 0 costs 1300 coins or 86 gems (1300 / 15, truncated) and adds 2 to the price.
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Soup) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 1300;
                requiredGems =priceOfUpgrade/15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_SOUP;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_SOUP + 2;
                quantityFrom = 1;
                quantityTo = 1;
                effectFactor = 2;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Soup) == 1)
            {
                // Tier 1 costs 1850 coins or 123 gems, again with a gain of 2.
                unlockedNumber = 2;
                priceOfUpgrade = 1850;
                requiredGems =priceOfUpgrade/15;

                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_SOUP;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_SOUP + 2;
                quantityFrom = 1;
                quantityTo = 1;
                effectFactor = 2;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Soup) == 2)
            {
                // Final tier passes true; other stored values match no branch.
                unlockedNumber = 3;
                changeStatusOfUpgradeItem(true);
            }
        }
    }
    void changeStatusOfUpgradeItem(bool status)
	{
		if (isUnlocked) {
			base.changeStatusOfUpgradeItem(status);
		}
    }
    public override void upgradeClickedItem()
    {
        // Saving first lets the refresh read the tier just bought.
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable3Soup, unlockedNumber);
        GameEconomy.instance.PRICE_OF_TABLE_3_SOUP+=effectFactor;
        updateStatusOfUpgrade();
    }
}
