/*
 * Drives the button for the table-one brown sauce upgrade, which raises
 * PRICE_OF_TABLE_1_SAUCE_BROWN by 1 per tier over two purchases. Start wires the click handler and
 * refreshes. updateStatusOfUpgrade locks the item below saved level 4, or reads the saved tier
 * under upgradeTable1SauceBrown and loads the next offer. At tier 2 it marks the item maxed. Each
 * refresh also sets ProductsGame's table1SauceBrownSprite to the tier's order image.
 */
using UnityEngine;
using UnityEngine.UI;

public class Table1_Sauce_BrownUpgrade : Table1_Upgrades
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
        // Saved levels 0 to 3 stay locked, and the lock shows level 5 as the unlock point.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 4)
        {
            unlockLevelNumber = 5;
            lockUpgradeHandling();
        }
        else
        {
            isUnlocked = true;

            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1SauceBrown) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 600;
                // Integer division gives 40 gems here (600/15); tier 1 gives 60 (900/15).
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_1_SAUCE_BROWN;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_1_SAUCE_BROWN + 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1SauceBrown) == 1)
            {
                unlockedNumber = 2;
                priceOfUpgrade = 900;
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_1_SAUCE_BROWN;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_1_SAUCE_BROWN + 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1SauceBrown) == 2)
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
            ProductsGame.instance.table1SauceBrownSprite = upgradeOrderImages[unlockedNumber - 1];
            base.changeStatusOfUpgradeItem(status);
        }
    }

    public override void upgradeClickedItem()
    {
        // Saving unlockedNumber moves the tier forward by one, so the refresh shows the next offer
        // or the maxed state.
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable1SauceBrown, unlockedNumber);
        GameEconomy.instance.PRICE_OF_TABLE_1_SAUCE_BROWN += effectFactor;
        updateStatusOfUpgrade();
    }
}
