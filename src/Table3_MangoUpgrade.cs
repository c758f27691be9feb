/*
 * Runs the third table's mango upgrade button through three tiers, saved under upgradeTable3Mango
 * and opened only once the saved level reaches 58. Start hooks the inherited click handler and
 * calls updateStatusOfUpgrade. That method fills the inherited price, gem, advantage and quantity
 * fields for the next tier, then refreshes the mango order sprite. upgradeClickedItem saves the
 * bought tier, raises GameEconomy's mango price by effectFactor and calls updateStatusOfUpgrade
 * again so the button shows the following tier. The order sprite also depends on the ice cream
 * maker tier, so it comes from one of three sprite arrays.
 */
using UnityEngine;
using UnityEngine.UI;
public class Table3_MangoUpgrade : Table3_Upgrades
{
    /// <summary>
    /// Order sprites used when the ice cream maker tier is 2; they are read at unlockedNumber - 1,
    /// so each of the three arrays needs three entries.
    /// </summary>
    public Sprite[] upgrade2OrderImages;
    public Sprite[] upgrade1OrderImages;
    public Sprite[] upgradeOrderImages;
    // Use this for initialization
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(clickOnUpgrade);
        updateStatusOfUpgrade();
    }
    public override void updateStatusOfUpgrade()
    {
        // A saved level below 58 keeps the upgrade locked and shows 59 as the level that unlocks
        // it.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 58)
        {
            unlockLevelNumber = 59;
            lockUpgradeHandling();

        }
        else
        {
            isUnlocked = true;
            // Stored tier 0 offers the first purchase: 1300 coins or 1300 / 15 = 86 gems after
            // integer division, raising the price by 1.
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Mango) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 1300;
                requiredGems = priceOfUpgrade/15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_MANGO;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_MANGO + 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Mango) == 1)
            {
                unlockedNumber = 2;
                priceOfUpgrade = 1950;
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_MANGO;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_MANGO + 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Mango) == 2)
            {
                // Tier 2 is the last, so true is passed and no price fields are set. A stored
                // value other than 0, 1 or 2 matches no branch and leaves every field as it was.
                unlockedNumber = 3;
                changeStatusOfUpgradeItem(true);
            }
        }
    }
    void changeStatusOfUpgradeItem(bool status)
    {
        if (isUnlocked) {
            loadImages();
            base.changeStatusOfUpgradeItem(status);
        }
    }
    void loadImages()
    {
        int iceCreamMakerPreference = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3IceCreamMaker);
        // A tier of 2 picks upgrade2OrderImages and 1 picks upgrade1OrderImages; any other value
        // falls back to upgradeOrderImages.
        if (iceCreamMakerPreference == 2)
        {
            ProductsGame.instance.table3MangoSprite = upgrade2OrderImages[unlockedNumber - 1];
        }
        else if (iceCreamMakerPreference == 1)
        {
            ProductsGame.instance.table3MangoSprite = upgrade1OrderImages[unlockedNumber - 1];
        }
        else
        {
            ProductsGame.instance.table3MangoSprite = upgradeOrderImages[unlockedNumber - 1];
        }
    }
    public override void upgradeClickedItem()
    {
        // The tier is saved before the refresh so updateStatusOfUpgrade reads the new value;
        // buying tier 1 stores 1, and the refresh then offers tier 2 at 1950 coins (130 gems).
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable3Mango, unlockedNumber);
        GameEconomy.instance.PRICE_OF_TABLE_3_MANGO+=effectFactor;
        updateStatusOfUpgrade();
    }

}
