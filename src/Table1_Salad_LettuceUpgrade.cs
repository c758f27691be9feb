/*
 * Drives the button for the table-one lettuce upgrade, which raises PRICE_OF_TABLE_1_SALAD_LETTUCE
 * by 1 per tier over two purchases. Start wires the click handler and refreshes.
 * updateStatusOfUpgrade locks the item below saved level 2, or reads the saved tier under
 * upgradeTable1SaladLettuce and loads the next offer. At tier 2 it marks the item maxed. Each
 * refresh also sets ProductsGame's table1SaladCucumberSprite to the tier's order image.
 */
using UnityEngine;
using UnityEngine.UI;

public class Table1_Salad_LettuceUpgrade : Table1_Upgrades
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
        // Saved levels 0 and 1 stay locked, and the lock shows level 3 as the unlock point.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 2)
        {
            unlockLevelNumber = 3;
            lockUpgradeHandling();
        }
        else
        {
            isUnlocked = true;

            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1SaladLettuce) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 450;
                // Integer division gives 30 gems here (450/15); tier 1 gives 53 (800/15,
                // truncated).
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_1_SALAD_LETTUCE;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_1_SALAD_LETTUCE + 1; 
                quantityFrom = 1;
                quantityTo = 1;
                effectFactor = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1SaladLettuce) == 1)
            {
                unlockedNumber = 2;
                priceOfUpgrade = 800;
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_1_SALAD_LETTUCE;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_1_SALAD_LETTUCE + 1;
                quantityFrom = 1;
                quantityTo = 1;
                effectFactor = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1SaladLettuce) == 2)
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
            ProductsGame.instance.table1SaladCucumberSprite = upgradeOrderImages[unlockedNumber - 1];
            base.changeStatusOfUpgradeItem(status);
        }
    }

    public override void upgradeClickedItem()
    {
        // Saving unlockedNumber moves the tier forward by one, so the refresh shows the next offer
        // or the maxed state.
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable1SaladLettuce,unlockedNumber);
        GameEconomy.instance.PRICE_OF_TABLE_1_SALAD_LETTUCE += effectFactor;
        updateStatusOfUpgrade();
    }
}
