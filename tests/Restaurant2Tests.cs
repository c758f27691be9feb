// Restaurant 2 (scene 3) played by taps: an octopus with its cucumber, a vegetable cup and juices served
// on the level that brings the cucumber, and the first level's tutorial.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Restaurant2Tests
{
    const string Counter = "Canvas/Counter/";

    [Fact]
    public void OctopusWithCucumberVegiCupAndJuicesServedPayTheirPricesAndComplete()
    {
        // levelNumber starts at 22, and winning 23-1 is expected to raise it to 23.
        Table table = Play.Restaurant(23, 1, new Dictionary<string, int> { [GameConstants.levelNumber] = 22 });
        Player.Wait(8);
        Play.Tap(Counter + "Octopus", 6);
        Play.Tap(Counter + "OctopusStove0/Octopus(Clone)", 0.1f);
        // The cucumber is cut on CucumberPlate, and its copy is then tapped onto the octopus
        // plate, which is expected to give the id "T2_A2".
        Play.Tap(Counter + "Cucumber", 2.5f);
        Play.Tap(Counter + "CucumberPlate/Items/Cucumber(Clone)", 0.5f);
        Assert.Equal("T2_A2", Player.Find(Counter + "OctopusPlate0/Plate").GetComponent<Plate>().idOfProduct);
        // The wait of 7 after the plate tap lets the octopus customer be served before the first
        // juice.
        Play.Tap(Counter + "OctopusPlate0/Plate", 7);
        Play.Tap(Counter + "JuiceHolder0/Juice", 0.1f);
        Play.Tap(Counter + "VegiCupMaker", 7);
        Play.Tap(Counter + "VegiCupHolder0/VegiCup(Clone)", 9);
        Play.Tap(Counter + "JuiceHolder0/Juice", 8);
        GameEconomy e = GameEconomy.instance;
        // The level coins are expected to be one octopus, one cucumber salad, one vegi cup and two
        // juices. Four thumbs up are also expected.
        Assert.Equal(e.PRICE_OF_TABLE_2_OCTOPUS + e.PRICE_OF_TABLE_2_SALAD_CUCUMBER + e.PRICE_OF_TABLE_2_VEGI_CUP + 2 * e.PRICE_OF_TABLE_2_JUICE, table.currentCoins);
        Assert.Equal(4, table.thumbsUp);
        Assert.True(Play.Shown("Canvas/Dialogues/LevelComplete"));
        Assert.Equal(table.currentCoins + table.getComboCoins(), e.SET_GET_TOTAL_COINS_OF_GAME);
        Assert.Equal(23, PlayerPrefs.GetInt(GameConstants.levelNumber));
    }

    [Fact]
    public void FirstLevelTutorialPointsAtTheOctopus()
    {
        Play.Restaurant(21, 1);
        Player.Wait(5);
        Play.Hint("Tap on octopus.", Counter + "Octopus");
        // While the hint points at the octopus, a tap on the lobster is expected to be refused.
        Assert.False(Player.Tap(Counter + "Lobster"));
        Assert.True(Player.Tap(Counter + "Octopus"));
    }
}
