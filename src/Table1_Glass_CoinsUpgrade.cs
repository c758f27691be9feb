/*
 * Drives the button for the table-one juice price upgrade. Start wires the click handler, then
 * updateStatusOfUpgrade reads the saved tier (0, 1 or 2) under a key built from coinsUpgraded and
 * upgradeTable1JuicerMachine. It fills the base-class fields for the next purchase or, at tier 2,
 * marks the item maxed. A purchase runs upgradeClickedItem, which raises the juice price by 2,
 * saves the tier and refreshes. The juicer machine upgrade calls changeGlassUpgradeImages to swap
 * this button's art.
 */
using UnityEngine;
using UnityEngine.UI;

public class Table1_Glass_CoinsUpgrade : Table1_Upgrades
{   

    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(clickOnUpgrade);
        updateStatusOfUpgrade();
    }


   public override void updateStatusOfUpgrade()
    {
        // A negative saved level keeps the item locked; any level of 0 or more unlocks it.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 0)
        {
            unlockLevelNumber = 0;
            lockUpgradeHandling();
        }
        else
        {
            isUnlocked = true;

            // This key is separate from the juicer machine's own tier key, so the two upgrade
            // lines advance independently.
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.coinsUpgraded + GameConstants.upgradeTable1JuicerMachine) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 550;
                // Integer division truncates: 550/15 gives 36 gems and 900/15 gives 60.
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_1_JUICE;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_1_JUICE + 2;
                effectFactor = 2;
                quantityFrom = 1;
                quantityTo = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.coinsUpgraded + GameConstants.upgradeTable1JuicerMachine) == 1)
            {
                unlockedNumber = 2;
                priceOfUpgrade = 900;
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_1_JUICE;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_1_JUICE + 2;
                effectFactor = 2;
                changeStatusOfUpgradeItem(false);
                quantityFrom = 1;
                quantityTo = 1;
                changeStatusOfUpgradeItem(false);
            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.coinsUpgraded + GameConstants.upgradeTable1JuicerMachine) == 2) {
              
                unlockedNumber = 3;
                changeStatusOfUpgradeItem(true);
            }
        }
    }
    
    /// <summary>
    /// Hides the base method inside this class, so the base is reached only after isUnlocked is
    /// set.
    /// </summary>
    private void changeStatusOfUpgradeItem(bool status) {
        if (isUnlocked)
        {
            base.changeStatusOfUpgradeItem(status);
        }
    }

    /// <summary>
    /// Every slot of upgradeImages gets the glass sprite, and the status is recomputed so the item
    /// shows the new art.
    /// </summary>
    public void changeGlassUpgradeImages(Sprite glass) {
        transform.GetComponent<Image>().sprite = glass;
        for (int i = 0; i < upgradeImages.Length; i++) {
            upgradeImages[i] = glass;
        } 
        updateStatusOfUpgrade();
    }

    public override void upgradeClickedItem()
    {
        // unlockedNumber holds the tier being bought, so saving it moves the key forward by one;
        // the refresh then loads the next tier's offer.
        GameEconomy.instance.PRICE_OF_TABLE_1_JUICE += effectFactor;
        GameEconomy.instance.setPreffrenceValue(GameConstants.coinsUpgraded + GameConstants.upgradeTable1JuicerMachine, unlockedNumber);
        updateStatusOfUpgrade();
    }
}
