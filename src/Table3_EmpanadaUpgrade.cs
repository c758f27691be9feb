/*
 * Runs the empanada price upgrade tile on table 3, which unlocks from stored level 40. Each tier
 * adds 2 to the empanada price, first for 1800 coins and then for 2700. Start wires the click
 * handler and does the first refresh. Each status change also sets the empanada order sprite on
 * ProductsGame to match the tier, and a purchase saves the count, raises the price and refreshes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Table3_EmpanadaUpgrade : Table3_Upgrades {
    public Sprite[] upgradeOrderImages;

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
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Empanada) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 1800;
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_EMPANADA;
                // The preview must move by the same step as effectFactor. For example, a price of
                // 10 shows as 10 to 12.
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_EMPANADA + 2;
                quantityFrom = 1;
                quantityTo = 1;
                effectFactor = 2;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Empanada) == 1)
            {
                unlockedNumber = 2;
                priceOfUpgrade = 2700;
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_EMPANADA;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_EMPANADA + 2;
                quantityFrom = 1;
                quantityTo = 1;
                effectFactor = 2;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Empanada) == 2)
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
            // Tier 1 reads index 0 and the maxed state (unlockedNumber 3) reads index 2, so the
            // array needs three sprites.
            ProductsGame.instance.table3EmpanadaSprite = upgradeOrderImages[unlockedNumber - 1];
            base.changeStatusOfUpgradeItem(status);
        }
    }

    public override void upgradeClickedItem()
    {
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable3Empanada, unlockedNumber);
        // effectFactor holds the value set for the tier last shown, which is 2 for both tiers.
        GameEconomy.instance.PRICE_OF_TABLE_3_EMPANADA += effectFactor;
        updateStatusOfUpgrade();
    }
}
