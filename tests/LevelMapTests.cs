// The level map scene ("Levels Upgrades"), reached from the main menu's Play: levels, energy, upgrades,
// the shop, missions.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Every test reaches the map (scene 1) through ToMap, then checks dialogue text and GameEconomy
/// values.
/// </summary>
public class LevelMapTests
{
    /// <summary>Starts on a save with these ints (consent given) and goes through the menu's Play to the map.</summary>
    static void ToMap(Dictionary<string, int> saved = null)
    {
        // A null argument is replaced so that the consent flag can always be added. Without that
        // flag, the menu shows the consent dialogue and hides the Play button, as MainMenuTests
        // checks.
        saved = saved ?? new Dictionary<string, int>();
        saved["HasAgreedWithPrivacy"] = 1;
        Play.Start(saved);
        Player.Wait(2);
        Play.Tap("Canvas/PlayButton", 5);
        // Fails the test at once if the Play tap did not land on scene 1.
        Assert.Equal(1, Player.ActiveScene);
    }

    static string TextAt(string path)
    {
        return Player.Find(path).GetComponent<Text>().text;
    }

    /// <summary>
    /// Reads GameEconomy.instance afresh on every use instead of keeping a copy.
    /// </summary>
    static GameEconomy Economy { get { return GameEconomy.instance; } }

    [Fact]
    public void NextLevelAfterACompletedOneOpensAndShowsItsTarget()
    {
        // A levelNumber of 1 is expected to open Level2 while Level3 still refuses the tap;
        // Player.Tap returns false when nothing takes it.
        ToMap(new Dictionary<string, int> { [GameConstants.levelNumber] = 1 });
        Assert.False(Player.Tap("Canvas/Map/Level3"));
        Play.Tap("Canvas/Map/Level2");
        Assert.True(Play.Shown("Canvas/Dialogues/TargetScreen"));
        Assert.Equal("LEVEL 2 - 1", TextAt("Canvas/Dialogues/TargetScreen/Level"));
    }

    [Fact]
    public void LockedLevelGivesItsReason()
    {
        // With 12 keys saved and level 20 done, Level21 is expected to refuse to open and to
        // report that 18 keys are needed.
        ToMap(new Dictionary<string, int> { [GameConstants.levelNumber] = 20, [GameConstants.keyValue] = 12 });
        Play.Tap("Canvas/Map/Level21");
        Assert.False(Play.Shown("Canvas/Dialogues/TargetScreen"));
        Assert.StartsWith("You need 18 keys to play this level, You've 12 keys", TextAt("Canvas/Dialogues/Info/Text"));
    }

    [Fact]
    public void NoEnergyGivesTheMessageAndEnergyIsBoughtWithGems()
    {
        // Energy starts at 0 with 100 gems. Buying energy is expected to take 5 * 4 = 20 gems,
        // leaving 80, and to set energy to 5.
        ToMap(new Dictionary<string, int>
        {
            [GameConstants.firstTimeGiveAssets] = 1, [GameConstants.totalEnergy] = 0,
            [GameConstants.energyDownStatus] = 5, [GameConstants.totalGems] = 100,
        });
        Play.Tap("Canvas/Map/Level1");
        Assert.StartsWith("You don't have enough energy", TextAt("Canvas/Dialogues/Info/Text"));
        Play.Tap("Canvas/Dialogues/Info/GetEnergy");
        Play.Tap("Canvas/Dialogues/Energy/Buy");
        Assert.Equal(5, Economy.SET_GET_TOTAL_ENERGY_OF_GAME);
        Assert.Equal(100 - 5 * 4, Economy.SET_GET_TOTAL_GEMS_OF_GAME);
    }

    [Fact]
    public void PlayOnTheTargetScreenLoadsTheRestaurant()
    {
        ToMap();
        Play.Tap("Canvas/Map/Level1");
        Play.Tap("Canvas/Dialogues/TargetScreen/Play", 2);
        Assert.Equal(2, Player.ActiveScene);
    }

    [Fact]
    public void UpgradeTakesCoinsAndRaisesTheItemThenOutOfCoinsOpens()
    {
        // With level 3 done, Level4 can be opened. From 1000 coins, one steak upgrade is expected
        // to cost 450 and leave 550.
        ToMap(new Dictionary<string, int> { [GameConstants.levelNumber] = 3, [GameConstants.totalCoins] = 1000 });
        Play.Tap("Canvas/Map/Level4");
        Play.Tap("Canvas/Dialogues/TargetScreen/Upgrade");
        string steak = "Canvas/Upgrades/Restaurant1/Items/Table1_SteakUpgrade";
        Play.Tap(steak);
        Play.Tap("Canvas/UpgradeDialogues/UpgradeItem/Buy");
        Assert.Equal(1000 - 450, Economy.SET_GET_TOTAL_COINS_OF_GAME);
        Assert.Equal(1, Economy.getPreffrenceValue(GameConstants.upgradeTable1Steak));
        // A second purchase is expected to open OutOfCoins and take nothing, so the balance stays
        // at 550.
        Play.Tap(steak);
        Play.Tap("Canvas/UpgradeDialogues/UpgradeItem/Buy");
        Assert.True(Play.Shown("Canvas/UpgradeDialogues/OutOfCoins"));
        Assert.Equal(550, Economy.SET_GET_TOTAL_COINS_OF_GAME);
    }

    [Fact]
    public void UpgradeOfferShowsTheChangeThePurchaseMakes()
    {
        // Level 45 needs the 36 keys saved here. The 3000 coins are enough for the purchase below.
        ToMap(new Dictionary<string, int> { [GameConstants.levelNumber] = 44, [GameConstants.keyValue] = 36, [GameConstants.totalCoins] = 3000 });
        Play.Tap("Canvas/Map/Level45");
        Play.Tap("Canvas/Dialogues/TargetScreen/Upgrade");
        Play.Tap("Canvas/Upgrades/Restaurant3/Items/Table3_Chicken_SteamerUpgrade");
        int from = Economy.TIMER_OF_TABLE_3_CHICKEN_STEAMER;
        Assert.Equal(from.ToString(), TextAt("Canvas/UpgradeDialogues/UpgradeItem/Advantage/FromText"));
        // ToText is captured before Buy so that it can be compared with the timer value the
        // purchase leaves behind.
        string to = TextAt("Canvas/UpgradeDialogues/UpgradeItem/Advantage/ToText");
        Play.Tap("Canvas/UpgradeDialogues/UpgradeItem/Buy");
        Assert.Equal(to, Economy.TIMER_OF_TABLE_3_CHICKEN_STEAMER.ToString());
    }

    [Fact]
    public void BoostIsBoughtInTheShopWithGems()
    {
        ToMap(new Dictionary<string, int> { [GameConstants.totalGems] = 100 });
        Play.Tap("Canvas/Bar/Shop");
        Play.Tap("Canvas/Dialogues/Shop/Boosters/InstantCook/Buy");
        // Both expectations come from the economy's own price and pack-size fields, so neither
        // number is fixed in the test.
        Assert.Equal(100 - Economy.priceOfInstantBoostPack, Economy.SET_GET_TOTAL_GEMS_OF_GAME);
        Assert.Equal(Economy.instantBoostPack, Economy.SET_GET_TOTAL_BOOST_INSTANT_COOK);
    }

    [Fact]
    public void ReachedMissionIsClaimedOnce()
    {
        // A saved Good_Day of 25 makes the mission claimable. The first claim is expected to pay
        // 100 coins and 5 gems, and a second claim is expected to be refused.
        ToMap(new Dictionary<string, int> { [GameConstants.Good_Day] = 25 });
        Play.Tap("Canvas/Bar/Missions");
        Play.Tap("Canvas/Dialogues/Missions/List/GoodDay/Claim");
        Assert.False(Player.Tap("Canvas/Dialogues/Missions/List/GoodDay/Claim"));
        Assert.Equal(100, Economy.SET_GET_TOTAL_COINS_OF_GAME);
        Assert.Equal(5, Economy.SET_GET_TOTAL_GEMS_OF_GAME);
    }

    [Fact]
    public void CoinPackGrantsNothingUnpaidAndItsCoinsWhenPaid()
    {
        ToMap();
        Play.Tap("Canvas/Bar/Shop");
        Play.Tap("Canvas/Dialogues/Shop/Tabs/Coins");
        Play.Tap("Canvas/Dialogues/Shop/Coins/Coins500");
        // Without PayForTests, tapping the pack is expected to add no coins.
        Assert.Equal(0, Economy.SET_GET_TOTAL_COINS_OF_GAME);
        // This is a static flag, and it stays set for the rest of the run.
        UnityEngine.Purchasing.UnityPurchasing.PayForTests = true;
        Play.Tap("Canvas/Dialogues/Shop/Coins/Coins500");
        Assert.Equal(500, Economy.SET_GET_TOTAL_COINS_OF_GAME);
    }
}
