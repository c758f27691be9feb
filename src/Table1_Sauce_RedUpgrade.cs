/*
 * Drives the button for the table-one red sauce upgrade, which raises PRICE_OF_TABLE_1_SAUCE_RED
 * by 1 per tier over two purchases. Start wires the click handler and refreshes.
 * updateStatusOfUpgrade locks the item below saved level 6, or reads the saved tier under
 * upgradeTable1SauceRed and loads the next offer. At tier 2 it marks the item maxed. Each refresh
 * also sets ProductsGame's table1SauceRedSprite to the tier's order image.
 */
using UnityEngine;
using UnityEngine.UI;

public class Table1_Sauce_RedUpgrade : Table1_Upgrades
{
    public Sprite[] upgradeOrderImages;

    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(clickOnUpgrade);
        updateStatusOfUpgrade();
    }

    public override void updateStatusOfUpgrade()
    {
        // Saved levels 0 to 5 stay locked, and the lock shows level 7 as the unlock point.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 6)
        {
            unlockLevelNumber = 7;
            lockUpgradeHandling();
        }
        else
        {
            isUnlocked = true;

            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1SauceRed) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 550;
                // Integer division gives 36 gems here (550/15, truncated); tier 1 gives 56
                // (850/15).
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_1_SAUCE_RED;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_1_SAUCE_RED + 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1SauceRed) == 1)
            {
                unlockedNumber = 2;
                priceOfUpgrade = 850;
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_1_SAUCE_RED;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_1_SAUCE_RED + 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1SauceRed) == 2)
            {
                unlockedNumber = 3;
                changeStatusOfUpgradeItem(true);
            }
        }
    }

    private void changeStatusOfUpgradeItem(bool status) {
        if (isUnlocked)
        {
            // upgradeOrderImages needs three entries, read at indexes 0 to 2 for tiers 1 to 3; the
            // base is reached only once unlocked.
            ProductsGame.instance.table1SauceRedSprite = upgradeOrderImages[unlockedNumber - 1];
            base.changeStatusOfUpgradeItem(status);
        }
    }

    public override void upgradeClickedItem()
    {
        // Saving unlockedNumber moves the tier forward by one, so the refresh shows the next offer
        // or the maxed state.
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable1SauceRed, unlockedNumber);
        GameEconomy.instance.PRICE_OF_TABLE_1_SAUCE_RED += effectFactor;
        updateStatusOfUpgrade();
    }
}
