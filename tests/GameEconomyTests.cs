// GameEconomy's rules: the wallet adds and SUBTRACT takes away, prices and timers are saved, and the
// level data gives every level of the map its targets and orders.
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameEconomyTests
{
    /// <summary>
    /// Each call resets the player, which kills every object and reopens the saved values at prefs,
    /// and then adds a fresh GameEconomy. Two calls with one path act as a restart.
    /// </summary>
    static GameEconomy NewEconomy(string prefs)
    {
        Player.Reset(prefs);
        return new GameObject("GameEconomy").AddComponent<GameEconomy>();
    }

    /// <summary>
    /// A new Guid in the name gives each test its own saved-values file, so values never carry over
    /// between tests.
    /// </summary>
    static string NewPrefs()
    {
        return Path.Combine(Path.GetTempPath(), "economy-test-" + Guid.NewGuid().ToString("N") + ".prefs");
    }

    /// <summary>
    /// The wallet setters add what they are given: coins 0 + 5 + 3 − 2 = 6, and no-burn boosts 3 −
    /// 1 = 2.
    /// </summary>
    [Fact]
    public void WalletSettersAddAndSubtractTakesAway()
    {
        GameEconomy economy = NewEconomy(NewPrefs());
        economy.SET_GET_TOTAL_COINS_OF_GAME = 5;
        economy.SET_GET_TOTAL_COINS_OF_GAME = 3;
        economy.SUBTRACT_TOTAL_COINS_OF_GAME(2);
        economy.SET_GET_TOTAL_BOOST_NO_BURN = 3;
        economy.SUBTRACT_TOTAL_BOOST_NO_BURN(1);
        Assert.Equal(6, economy.SET_GET_TOTAL_COINS_OF_GAME);
        Assert.Equal(2, economy.SET_GET_TOTAL_BOOST_NO_BURN);
    }

    /// <summary>
    /// Unlike the wallet setters, the price is expected to take the value given: += 2 must leave it
    /// two above the old price, not at twice it plus two.
    /// </summary>
    [Fact]
    public void UpgradedPriceHoldsAfterRestart()
    {
        string prefs = NewPrefs();
        GameEconomy economy = NewEconomy(prefs);
        int upgraded = economy.PRICE_OF_TABLE_1_STEAK + 2;
        economy.PRICE_OF_TABLE_1_STEAK += 2;
        economy.TIMER_OF_COOKING_TABLE_1_PATTY_STOVE -= 1;
        int cookTime = economy.TIMER_OF_COOKING_TABLE_1_PATTY_STOVE;

        GameEconomy restarted = NewEconomy(prefs);
        // After the restart, GameEconomy.instance must be the new component, not the first one.
        Assert.Same(restarted, GameEconomy.instance);
        Assert.Equal(upgraded, restarted.PRICE_OF_TABLE_1_STEAK);
        Assert.Equal(cookTime, restarted.TIMER_OF_COOKING_TABLE_1_PATTY_STOVE);
    }

    [Fact]
    public void InitializeDataGivesTheChosenLevel()
    {
        GameEconomy economy = NewEconomy(NewPrefs());
        // Level 3 brings the steak's cucumber: its first customer orders that dish alone.
        economy.initializeData(3, 1);
        Assert.Equal(3, economy.levelNumber);
        Assert.Equal(0, economy.subLevelNumber);
        Assert.Equal(0, economy.gpNumber);
        Assert.Equal(new[] { 0 }, economy.unlockItemNumbers);
        Assert.Equal(new[] { "T1_A2" }, economy.levelDataList[0]);
        Assert.Equal(1, economy.targetKeys);

        // Level 42, sub-level 3 gives subLevelNumber 2 and gpNumber (42 − 1) / 20 = 2. It unlocks
        // nothing and gives no keys.
        economy.initializeData(42, 3);
        Assert.Equal(42, economy.levelNumber);
        Assert.Equal(2, economy.subLevelNumber);
        Assert.Equal(2, economy.gpNumber);
        Assert.Equal(0, economy.targetKeys);
        Assert.Empty(economy.unlockItemNumbers);
        Assert.Equal(economy.totalCustomerOfLevel, economy.levelDataList.Count);
        Assert.All(economy.levelDataList, order => Assert.All(order, id => Assert.StartsWith("T3_", id)));
    }

    [Fact]
    public void EveryLevelOnTheMapHasItsData()
    {
        GameEconomy economy = NewEconomy(NewPrefs());
        // The restaurant's menu, used below to resolve every dish id.
        ProductsGame products = new GameObject("ProductsGame").AddComponent<ProductsGame>();
        for (int level = 1; level <= 60; level++)
        {
            for (int subLevel = 1; subLevel <= 3; subLevel++)
            {
                // Clearing the list and the count first stops data left from the previous pair
                // from passing the checks below.
                economy.levelDataList = null;
                economy.totalCustomerOfLevel = 0;
                economy.initializeData(level, subLevel);
                // Levels 1–20 fall in group 0, levels 21–40 in group 1 and levels 41–60 in group
                // 2.
                Assert.Equal((level - 1) / 20, economy.gpNumber);
                Assert.True(economy.totalCustomerOfLevel > 0, "no customers on level " + level + "-" + subLevel);
                Assert.Equal(economy.totalCustomerOfLevel, economy.levelDataList.Count);
                Assert.True(economy.targetCoins > 0 || economy.targetDishes > 0 || economy.targetThumbsUp > 0);
                Assert.InRange(economy.keyNumber, 0, 2);
                Assert.InRange(economy.sideTarget, 0, GameConstants.sideTargetText.Length - 1);
                foreach (var order in economy.levelDataList)
                {
                    // Each customer's order holds one to three dish ids.
                    Assert.InRange(order.Count, 1, 3);
                    // A dish id the restaurant's menu doesn't know throws here.
                    order.ForEach(id => products.getIngridientsList(id, economy.gpNumber));
                }
            }
        }
    }
}
