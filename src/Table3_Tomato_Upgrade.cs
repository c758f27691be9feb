/*
 * Drives the three-stage tomato upgrade button for table 3. Start wires the click to the shared
 * handler and reads saved progress. updateStatusOfUpgrade maps the saved stage to a price, a gem
 * cost and sprites. upgradeClickedItem saves the next stage, raises the tomato price and re-reads
 * the state, so the button moves on one stage.
 */
using UnityEngine;
using UnityEngine.UI;

public class Table3_Tomato_Upgrade : Table3_Upgrades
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
        // Below saved level 62 the button stays locked, and unlockLevelNumber records 63 as its
        // unlock level.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 62)
        {
            unlockLevelNumber = 63;
            lockUpgradeHandling();
        }
        else
        {
            isUnlocked = true;

            // Saved stage 0 offers the first upgrade at 1750 coins, or 1750 / 15 = 116 gems after
            // integer division.
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Tomato) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 1750;
                requiredGems = priceOfUpgrade /15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_TOMATO;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_TOMATO + 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Tomato) == 1)
            {
                unlockedNumber = 2;
                priceOfUpgrade = 2350;
                // Here 2350 / 15 truncates to 156 gems.
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_3_TOMATO;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_3_TOMATO + 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Tomato) == 2)
            {
                // Stage 2 is the last stage, so passing true draws the item as fully upgraded.
                unlockedNumber = 3;
                changeStatusOfUpgradeItem(true);
            }
        }
    }

    /// <summary>
    /// Hides the base method, so calls from this class set the tomato sprite from
    /// upgradeOrderImages before the shared UI refresh; nothing happens while locked, and
    /// unlockedNumber must lie within 1 to the array length.
    /// </summary>
    void changeStatusOfUpgradeItem(bool status)
    {
        if (isUnlocked)
        {
            ProductsGame.instance.table3TomatoSprite = upgradeOrderImages[unlockedNumber - 1];
            base.changeStatusOfUpgradeItem(status);
        }
    }

    public override void upgradeClickedItem()
    {
        // Storing unlockedNumber moves the saved stage forward: stage 0 offers unlockedNumber 1,
        // so after saving, the next refresh shows stage 1.
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable3Tomato, unlockedNumber);
        GameEconomy.instance.PRICE_OF_TABLE_3_TOMATO += effectFactor;

        updateStatusOfUpgrade();
    }
}
