/*
 * Drives the button for the table-one cake maker upgrade, which lowers TIMER_OF_TABLE_1_CAKE_MAKER
 * by one per tier and raises the quantity shown from 1 up to 3. updateStatusOfUpgrade reads the
 * saved tier under upgradeTable1CakeMaker, sets price, gems and before/after values, and picks
 * that tier's cake sprite. It pushes the sprite to the linked cake coins upgrade and to
 * ProductsGame. Purchases go through upgradeClickedItem, which saves the next tier, lowers the
 * timer and refreshes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Table1_Cake_MakerUpgrade : Table1_Upgrades
{
    /// <summary>
    /// Receives the tier's cake sprite on tiers 1 and 2 so the price upgrade button matches the
    /// current cake.
    /// </summary>
    public Table1_Cake_CoinsUpgrade cakeCoinsUpgrade;

    public Sprite upgradedGlass;

    public Sprite[] upgradedCakeImages;

    public Sprite[] upgradeOrderImages;

    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(clickOnUpgrade);
        updateStatusOfUpgrade();
    }

    public override void updateStatusOfUpgrade()
    {
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 0)
        {
            unlockLevelNumber = 0;
            lockUpgradeHandling();
        }
        else
        {
            isUnlocked = true;

            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1CakeMaker) == 0)
            {
                unlockedNumber = 1;
                // On level 6 with nothing bought yet, the last child of the first child is shown
                // and the price is tied to the current coin total.
                if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) == 6 && GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1CakeMaker) == 0)
                {
                    transform.GetChild(0).GetChild(transform.GetChild(0).childCount - 1).gameObject.SetActive(true);
                    // The price sits 20 below the player's coins, e.g. 520 coins gives 500 and
                    // 500/15 gives 33 gems.
                    priceOfUpgrade = GameEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME - 20;
                }
                else
                {
                    priceOfUpgrade = 500;
                }
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.TIMER_OF_TABLE_1_CAKE_MAKER;
                advantageTo = GameEconomy.instance.TIMER_OF_TABLE_1_CAKE_MAKER - 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 2;
                // Index 0 is the tier 0 cake; tiers 1 and 2 read indexes 1 and 2, so
                // upgradedCakeImages needs three entries.
                upgradedGlass = upgradedCakeImages[0];
                changeStatusOfUpgradeItem(false);
            }
            // These are separate ifs, not else-ifs; the saved tier does not change between them,
            // so only one block runs per call.
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1CakeMaker) == 1)
            {             
                unlockedNumber = 2;
                priceOfUpgrade = 1100;
                // 1100/15 truncates to 73 gems.
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.TIMER_OF_TABLE_1_CAKE_MAKER;
                advantageTo = GameEconomy.instance.TIMER_OF_TABLE_1_CAKE_MAKER - 1;
                effectFactor = 1;
                quantityFrom = 2;
                quantityTo = 3;
                upgradedGlass = upgradedCakeImages[1];
                cakeCoinsUpgrade.changeCakeUpgradeImages(upgradedGlass);
                changeStatusOfUpgradeItem(false);
            }
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1CakeMaker) == 2)
            {
                unlockedNumber = 3;
                upgradedGlass = upgradedCakeImages[2];
                cakeCoinsUpgrade.changeCakeUpgradeImages(upgradedGlass);
                changeStatusOfUpgradeItem(true);
            }
        }
    }

    private void changeStatusOfUpgradeItem(bool status) {
        if (isUnlocked)
        {
            // upgradeOrderImages needs an entry per tier: tiers 1 to 3 read indexes 0 to 2.
            ProductsGame.instance.table1CakeSprite = upgradeOrderImages[unlockedNumber - 1];
            base.changeStatusOfUpgradeItem(status);
        }
    }

    public override void upgradeClickedItem()
    {
        // Hides the child shown by the level-6 branch once a purchase happens.
        transform.GetChild(0).GetChild(transform.GetChild(0).childCount-1).gameObject.SetActive(false);
        // The tier is saved before the timer drops so the refresh below reads the next tier and
        // shows its offer.
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable1CakeMaker, unlockedNumber);
        GameEconomy.instance.TIMER_OF_TABLE_1_CAKE_MAKER -= effectFactor;
        updateStatusOfUpgrade();
    }

    public override void levelNumberForRecommendation()
    {
        // Replaces the base class's recommendation levels with two entries, both 1000.
        levelNumbersForUpgrade = new int[2];
        levelNumbersForUpgrade[0] = 1000;
        levelNumbersForUpgrade[1] = 1000;
    }
}
