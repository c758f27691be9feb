/*
 * Runs the ice cream maker upgrade on table 3, which unlocks from stored level 45. Its two tiers
 * each take 1 off the maker timer and raise the shown quantity from 1 to 2 and then to 3. Each
 * refresh chooses a glass sprite by tier. From the second tier on, it passes that sprite to the
 * linked ice cream coins tile, which redraws and refreshes itself. Each status change also sets
 * the ice cream order sprite on ProductsGame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Table3_Ice_Cream_MakerUpgrade : Table3_Upgrades {
    public Sprite[] upgradeOrderImages;
    /// <summary>
    /// Three glass sprites: index 0 for tier 1, 1 for tier 2 and 2 for the maxed state.
    /// </summary>
    public Sprite[] upgradedGlassImages;
    public Sprite upgradeIceCream;
    /// <summary>
    /// Must be assigned once the stored count can reach 1, because the tier 2 and maxed branches
    /// call it.
    /// </summary>
    public Table3_Ice_Cream_CoinsUpgrade iceCreamCoinsUpgrade;

    // Use this for initialization
    void Start () {
        GetComponent<Button>().onClick.AddListener(clickOnUpgrade);
        updateStatusOfUpgrade();
    }

    public override void updateStatusOfUpgrade()
    {
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 45)
        {
            unlockLevelNumber = 46;
            lockUpgradeHandling();
        }
        else
        {
            isUnlocked = true;
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3IceCreamMaker) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 2100;
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.TIMER_OF_TABLE_3_ICE_CREAM_MAKER;
                advantageTo = GameEconomy.instance.TIMER_OF_TABLE_3_ICE_CREAM_MAKER - 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 2;
                // At tier 1 the glass is only kept in upgradeIceCream. The coins tile is not told,
                // so it keeps the images it already has.
                upgradeIceCream = upgradedGlassImages[0];
                changeStatusOfUpgradeItem(false);
            }
            // All three checks read the same stored count, so only one branch matches per refresh.
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3IceCreamMaker) == 1)
            {
                unlockedNumber = 2;
                priceOfUpgrade = 2950;
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.TIMER_OF_TABLE_3_ICE_CREAM_MAKER;
                advantageTo = GameEconomy.instance.TIMER_OF_TABLE_3_ICE_CREAM_MAKER - 1;
                effectFactor = 1;
                quantityFrom = 2;
                quantityTo = 3;
                upgradeIceCream = upgradedGlassImages[1];
                // The coins tile swaps its images and runs its own updateStatusOfUpgrade before
                // this tile's status change below.
                iceCreamCoinsUpgrade.changeIceCreamUpgradeImages(upgradeIceCream);
                changeStatusOfUpgradeItem(false);
            }
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3IceCreamMaker) == 2)
            {
                unlockedNumber = 3;
                upgradeIceCream = upgradedGlassImages[2];
                iceCreamCoinsUpgrade.changeIceCreamUpgradeImages(upgradeIceCream);
                changeStatusOfUpgradeItem(true);
            }
        }
    }

    void changeStatusOfUpgradeItem(bool status)
    {
        if (isUnlocked)
        {
            // unlockedNumber 1 to 3 maps to indices 0 to 2, so three order sprites are needed.
            ProductsGame.instance.table3IceCreamSprite = upgradeOrderImages[unlockedNumber - 1];
            base.changeStatusOfUpgradeItem(status);
        }
    }

    public override void upgradeClickedItem()
    {
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable3IceCreamMaker, unlockedNumber);
        // Each purchase takes 1 off the maker timer, as the preview shows.
        GameEconomy.instance.TIMER_OF_TABLE_3_ICE_CREAM_MAKER -= effectFactor;
        updateStatusOfUpgrade();
    }

    public override void levelNumberForRecommendation()
    {
        // Two entries, 48 and 55, one for each paid tier.
        levelNumbersForUpgrade = new int[2];
        levelNumbersForUpgrade[0] = 48;
        levelNumbersForUpgrade[1] = 55;
    }
}
