// Boosts chosen on the level map's target screen and used up in the restaurant, a free first try that
// uses no stock; the auto-serve power-up turned on in play.
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class BoostsTests
{
    /// <summary>
    /// Path prefixes from the scene root. Player.Find splits a joined path on '/' and, where names
    /// repeat, takes an active object first.
    /// </summary>
    const string Boosts = "Canvas/Dialogues/TargetScreen/Boosts/", Counter = "Canvas/Counter/";

    [Fact]
    public void ChosenBoostsAreUsedUpAndTakeEffectAndAutoServeTurnsOn()
    {
        // The save holds two instant-cook boosts, two double-coins boosts and one auto-serve
        // boost, with each first-use flag set, so every count asserted below is the stock less
        // one.
        Play.Start(new Dictionary<string, int>
        {
            ["HasAgreedWithPrivacy"] = 1, [GameConstants.levelNumber] = 19, [GameConstants.totalEnergy] = 5,
            [GameConstants.numberOfInstantCookBoosts] = 2, [GameConstants.instantCookBoostFirstUse] = 1,
            [GameConstants.numberOfDoubleCoinsBoosts] = 2, [GameConstants.doubleCoinsBoostFirstUse] = 1,
            [GameConstants.isautoServeCustomersUnlocked] = 1, [GameConstants.numberOfAutoServeCustomerBoosts] = 1,
            [GameConstants.autoServeBoostFirstUse] = 1,
        });
        Player.Wait(2);
        Play.Tap("Canvas/PlayButton", 5);
        // The level button is one past the saved levelNumber, as in the second test.
        Play.Tap("Canvas/Map/Level20");
        Play.Tap(Boosts + "InstantCook", 0.1f);
        Play.Tap(Boosts + "DoubleCoins", 0.1f);
        Play.Tap("Canvas/Dialogues/TargetScreen/Play", 2);
        // Starting from two, each boost chosen on the target screen leaves one in stock once Play
        // is tapped.
        Assert.Equal(1, GameEconomy.instance.SET_GET_TOTAL_BOOST_INSTANT_COOK);
        Assert.Equal(1, GameEconomy.instance.SET_GET_TOTAL_BOOST_DOUBLE_COINS);

        // The first customer orders a juice (ready in its holder) and a plain steak.
        Player.Wait(3);
        Play.Tap(Counter + "JuiceHolder0/Juice(Clone)", 0.1f);
        Play.Tap(Counter + "Steak", 0.6f);
        // This checks instant cook: the steak on the stove is already cooked.
        Assert.True(Player.Find(Counter + "SteakStove0/Steak(Clone)").GetComponent<CookingItem>().isCooked);
        Play.Tap(Counter + "SteakStove0/Steak(Clone)", 0.1f);
        Play.Tap(Counter + "SteakPlate0/Plate", 3);
        Table table = Player.Find("Canvas/Managers/Table").GetComponent<Table>();
        // This checks double coins: the table holds twice the steak and juice prices of this first
        // order.
        Assert.Equal(2 * (GameEconomy.instance.PRICE_OF_TABLE_1_STEAK + GameEconomy.instance.PRICE_OF_TABLE_1_JUICE), table.currentCoins);

        // The tap spends the only auto-serve boost and switches the first customer to auto-serve.
        Play.Tap("Canvas/GamePlayUI/PowerUps/AutoServe");
        Assert.Equal(0, GameEconomy.instance.SET_GET_TOTAL_BOOST_AUTO_SERVE_CUSTOMER);
        Assert.True(Player.Find("Canvas/Customers/Customer0").GetComponent<Customer>().isAutoServeOn);
    }

    [Fact]
    public void FreeFirstTryWithNoStockLeavesTheStockAtZero()
    {
        // No boost counts are saved, so the instant-cook stock starts at zero.
        Play.Start(new Dictionary<string, int> { ["HasAgreedWithPrivacy"] = 1, [GameConstants.levelNumber] = 10, [GameConstants.totalEnergy] = 5 });
        Player.Wait(2);
        Play.Tap("Canvas/PlayButton", 5);
        Play.Tap("Canvas/Map/Level11");
        Play.Tap(Boosts + "InstantCook", 0.1f);
        Play.Tap("Canvas/Dialogues/TargetScreen/Play", 2);
        // The boost takes effect even with nothing in stock, and the stock stays at zero instead
        // of going below it.
        Assert.True(Player.Find("Canvas/Managers/Table").GetComponent<Table>().powerUps.isInstantCooking);
        Assert.Equal(0, GameEconomy.instance.SET_GET_TOTAL_BOOST_INSTANT_COOK);
    }
}
