/*
 * Runs the third table's pista price upgrade button through three tiers saved under
 * upgradeTable3Pista, opened once the saved level reaches 50. updateStatusOfUpgrade fills the
 * inherited price, gem, advantage and quantity fields for the next tier. It then sets
 * ProductsGame's pista order sprite from one of three arrays, picked by the ice cream maker tier.
 * upgradeClickedItem saves the tier, adds effectFactor to GameEconomy's pista price and refreshes,
 * so the button moves on to the next offer.
 */
using UnityEngine;
using UnityEngine.UI;

public class Table3_PistaUpgrade : Table3_Upgrades
{
    /// <summary>
    /// Sprites for ice cream maker tier 2; read at unlockedNumber - 1, so each array needs three
    /// entries.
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
        // A saved level below 50 locks the upgrade and shows 51 as its unlock level.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 50)
        {
            unlockLevelNumber = 51;
            lockUpgradeHandling();

        }
        else
        {
            isUnlocked = true;
            // Tier 0 costs 1250 coins or 83 gems after integer division, with a price gain of 1.
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Pista) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 1250;
                requiredGems = priceOfUpgrade/15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_PISTA;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_PISTA + 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Pista) == 1)
            {
                // Tier 1 costs 1850 coins or 123 gems.
                unlockedNumber = 2;
                priceOfUpgrade = 1850;
                requiredGems = priceOfUpgrade/15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_PISTA;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_PISTA + 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Pista) == 2)
            {
                // Last tier: true is passed and no offer fields change.
                unlockedNumber = 3;
                changeStatusOfUpgradeItem(true);
            }
        }
    }

    void changeStatusOfUpgradeItem(bool status)
    {
        if (isUnlocked)
        {
            loadImages();
            base.changeStatusOfUpgradeItem(status);
        }
    }
    void loadImages()
    {
        // A maker tier of 2 or 1 picks the matching array, and any other value uses
        // upgradeOrderImages; for example, maker tier 1 with unlockedNumber 2 reads
        // upgrade1OrderImages[1].
        int iceCreamMakerPreference = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3IceCreamMaker);
        if (iceCreamMakerPreference == 2)
        {
            ProductsGame.instance.table3PistaSprite = upgrade2OrderImages[unlockedNumber - 1];
        }
        else if (iceCreamMakerPreference == 1)
        {
            ProductsGame.instance.table3PistaSprite = upgrade1OrderImages[unlockedNumber - 1];
        }
        else
        {
            ProductsGame.instance.table3PistaSprite = upgradeOrderImages[unlockedNumber - 1];
        }
    }
    public override void upgradeClickedItem()
    {
        // Saving first means the refresh reads the tier just bought.
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable3Pista, unlockedNumber);
        GameEconomy.instance.PRICE_OF_TABLE_3_PISTA +=effectFactor;
        updateStatusOfUpgrade();
    }

}
