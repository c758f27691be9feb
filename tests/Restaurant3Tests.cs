// Restaurant 3 (scene 4) played by taps: an empanada with its sauce, an ice cream with a topping and a
// pie served and paid, a copied ice cream binned by a double tap, and the first level's tutorial.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Restaurant3Tests
{
    const string Counter = "Canvas/Counter/";

    [Fact]
    public void EmpanadaWithSauceIceCreamWithToppingAndPieArePaidAndTheLevelCompletes()
    {
        Dictionary<string, int> saved = new Dictionary<string, int> { [GameConstants.levelNumber] = 52 };
        foreach (string unlocked in new[] { "PieMaker", "Pie", "IceCreamMaker", "GreenSauce", "Pista" })
            saved[GameConstants.unlockItemsStatus + unlocked] = 1;
        // The callback runs after initializeData and before the scene loads. It replaces the level
        // with one customer ordering T3_A2, T3_C2 and T3_D1, with a target of 51 coins.
        Table table = Play.Restaurant(52, 1, saved, null, economy =>
        {
            economy.levelDataList = new List<List<string>> { new List<string> { "T3_A2", "T3_C2", "T3_D1" } };
            economy.totalCustomerOfLevel = 1;
            economy.targetCoins = 51;
        });
        GameEconomy e = GameEconomy.instance;
        Player.Wait(1);
        Play.Tap(Counter + "Empanada", 0.1f);
        Play.Tap(Counter + "IceCreamMaker", 0.1f);
        // The empanada, ice cream and pie are all started before a single wait of 7, so they cook
        // together.
        Play.Tap(Counter + "PieMaker", 7);
        Play.Tap(Counter + "EmpanadaFryer/Oil/Empanada(Clone)", 0.5f);
        Play.Tap(Counter + "GreenSauce", 0.5f);
        Play.Tap(Counter + "Pista", 0.5f);
        Play.Tap(Counter + "EmpanadaPlate0/Plate", 0.5f);
        Play.Tap(Counter + "IceCreamMaker/IceCreamHolder0/IceCream(Clone)", 0.5f);
        Play.Tap(Counter + "PieHolder0/Pie(Clone)", 8);
        // The coins are expected to be the sum of five prices: empanada, green sauce, ice cream,
        // pista and pie.
        Assert.Equal(e.PRICE_OF_TABLE_3_EMPANADA + e.PRICE_OF_TABLE_3_GREEN_SAUCE + e.PRICE_OF_TABLE_3_ICE_CREAM
            + e.PRICE_OF_TABLE_3_PISTA + e.PRICE_OF_TABLE_3_PIE, table.currentCoins);
        Assert.True(Play.Shown("Canvas/Dialogues/LevelComplete"));
    }

    [Fact]
    public void CopiedIceCreamNobodyOrderedTappedTwiceGoesToTheDustbinAndFreesItsHolder()
    {
        Table table = Play.Restaurant(52, 1, new Dictionary<string, int> { [GameConstants.levelNumber] = 52, [GameConstants.unlockItemsStatus + "IceCreamMaker"] = 1 }, null,
            economy => economy.levelDataList = new List<List<string>> { new List<string> { "T3_A1" } });
        Player.Wait(1);
        Play.Tap(Counter + "IceCreamMaker", 7);
        const string copy = Counter + "IceCreamMaker/IceCreamHolder0/IceCream(Clone)";
        Play.Tap(copy, 0.1f);
        // The second tap is expected to remove the copy and mark IceCreamHolder0 as free.
        Play.Tap(copy, 1);
        Assert.Null(Player.Find(copy));
        Assert.True(Player.Find(Counter + "IceCreamMaker/IceCreamHolder0").GetComponent<ReadyToServeItemHolder>().isFree);
        Play.Tap(Counter + "IceCreamMaker", 7);
        // A new ice cream is expected to land in that same holder, and nothing is counted as
        // served.
        Assert.NotNull(Player.Find(copy));
        Assert.Equal(0, table.serveDishes);
    }

    [Fact]
    public void FirstLevelTutorialLeadsFromTheEmpanadaToTheFryer()
    {
        Play.Restaurant(41, 1);
        Player.Wait(5);
        Play.Hint("Tap on Empanada.", Counter + "Empanada");
        // While the hint is on the empanada, a tap on the plate is expected to be refused.
        Assert.False(Player.Tap(Counter + "EmpanadaPlate0/Plate"));
        // After the empanada is tapped and a wait of 6 passes, the hint is expected to move to the
        // fryer.
        Play.Tap(Counter + "Empanada", 6);
        Play.Hint("Tap on fried Empanada", Counter + "EmpanadaFryer");
    }
}
