// Restaurant 3 (scene 4) played by taps: an empanada with its sauce, an ice cream with a topping and a
// pie served and paid, and the first level's tutorial.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Restaurant3Tests
{
    const string Counter = "Canvas/Counter/";

    /// <summary>Starts on a save with these ints and opens restaurant 3 at a level and sub-level (1 to
    /// 3), as the map's Play does once the level is chosen; change, when given, alters the level read.</summary>
    static Table Open(int level, int subLevel, Dictionary<string, int> saved = null, System.Action<GameEconomy> change = null)
    {
        saved = saved ?? new Dictionary<string, int>();
        saved["HasAgreedWithPrivacy"] = 1;
        Play.Start(saved);
        GameEconomy.instance.initializeData(level, subLevel);
        change?.Invoke(GameEconomy.instance);
        Player.LoadScene(4);
        return Player.Find("Canvas/Managers/Table").GetComponent<Table>();
    }

    [Fact]
    public void EmpanadaWithSauceIceCreamWithToppingAndPieArePaidAndTheLevelCompletes()
    {
        Dictionary<string, int> saved = new Dictionary<string, int> { [GameConstants.levelNumber] = 52 };
        foreach (string unlocked in new[] { "PieMaker", "Pie", "IceCreamMaker", "GreenSauce", "Pista" })
            saved[GameConstants.unlockItemsStatus + unlocked] = 1;
        Table table = Open(52, 1, saved, economy =>
        {
            economy.levelDataList = new List<List<string>> { new List<string> { "T3_A2", "T3_C2", "T3_D1" } };
            economy.totalCustomerOfLevel = 1;
            economy.targetCoins = 51;
        });
        GameEconomy e = GameEconomy.instance;
        Player.Wait(1);
        Play.Tap(Counter + "Empanada", 0.1f);
        Play.Tap(Counter + "IceCreamMaker", 0.1f);
        Play.Tap(Counter + "PieMaker", 7);
        Play.Tap(Counter + "EmpanadaFryer/Oil/Empanada(Clone)", 0.5f);
        Play.Tap(Counter + "GreenSauce", 0.5f);
        Play.Tap(Counter + "Pista", 0.5f);
        Play.Tap(Counter + "EmpanadaPlate0/Plate", 0.5f);
        Play.Tap(Counter + "IceCreamMaker/IceCreamHolder0/IceCream(Clone)", 0.5f);
        Play.Tap(Counter + "PieHolder0/Pie(Clone)", 8);
        Assert.Equal(e.PRICE_OF_TABLE_3_EMPANADA + e.PRICE_OF_TABLE_3_GREEN_SAUCE + e.PRICE_OF_TABLE_3_ICE_CREAM
            + e.PRICE_OF_TABLE_3_PISTA + e.PRICE_OF_TABLE_3_PIE, table.currentCoins);
        Assert.True(Play.Shown("Canvas/Dialogues/LevelComplete"));
    }

    [Fact]
    public void FirstLevelTutorialLeadsFromTheEmpanadaToTheFryer()
    {
        Open(41, 1);
        Player.Wait(5);
        GameObject hand = Player.Find("Canvas/Tutorial/Hand");
        Text text = Player.Find("Canvas/Tutorial/DialogueBar/Text").GetComponent<Text>();
        Assert.Equal(Player.Find(Counter + "Empanada").transform.position, hand.transform.position);
        Assert.Equal("Tap on Empanada.", text.text);
        Assert.False(Player.Tap(Counter + "EmpanadaPlate0/Plate"));
        Play.Tap(Counter + "Empanada", 6);
        Assert.Equal("Tap on fried Empanada", text.text);
        Assert.Equal(Player.Find(Counter + "EmpanadaFryer").transform.position, hand.transform.position);
    }
}
