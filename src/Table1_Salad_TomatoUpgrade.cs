/*
 * Drives the button for the table-one tomato upgrade, which raises PRICE_OF_TABLE_1_SALAD_TOMATO
 * by 1 per tier over two purchases. Start wires the click handler and refreshes.
 * updateStatusOfUpgrade locks the item below saved level 3, or reads the saved tier under
 * upgradeTable1SaladTomato and loads the next offer. At tier 2 it marks the item maxed. Each
 * refresh also sets ProductsGame's table1SaladTomatoSprite to the tier's order image.
 */
using UnityEngine;
using UnityEngine.UI;

public class Table1_Salad_TomatoUpgrade : Table1_Upgrades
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
        // Saved levels 0 to 2 stay locked, and the lock shows level 4 as the unlock point.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 3)
        {
            unlockLevelNumber = 4;
            lockUpgradeHandling();
        }
        else
        {
            isUnlocked = true;

            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1SaladTomato) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 550;
                // Integer division gives 36 gems here (550/15, truncated); tier 1 gives 56
                // (850/15).
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_1_SALAD_TOMATO;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_1_SALAD_TOMATO + 1;
                quantityFrom = 1;
                quantityTo = 1;
                effectFactor = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1SaladTomato) == 1)
            {
                unlockedNumber = 2;
                priceOfUpgrade = 850;
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_1_SALAD_TOMATO;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_1_SALAD_TOMATO + 1;
                quantityFrom = 1;
                quantityTo = 1;
                effectFactor = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1SaladTomato) == 2)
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
            ProductsGame.instance.table1SaladTomatoSprite = upgradeOrderImages[unlockedNumber - 1];
            base.changeStatusOfUpgradeItem(status);
        }
    }

    public override void upgradeClickedItem()
    {
        // Saving unlockedNumber moves the tier forward by one, so the refresh shows the next offer
        // or the maxed state.
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable1SaladTomato, unlockedNumber);
        GameEconomy.instance.PRICE_OF_TABLE_1_SALAD_TOMATO += effectFactor;
        updateStatusOfUpgrade();
    }
}
