// Level end in restaurant 1 (scene 2): a missed target bought on with gems on the warning, the rate
// dialogue that comes before the level-complete screen, and Replay back to the level's target screen.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test opens level 2-1 through Play.Restaurant and checks the end state through dialogue
/// objects, the Table component, GameEconomy totals and saved PlayerPrefs keys.
/// </summary>
public class LevelEndTests
{
    const string Counter = "Canvas/Counter/";

    /// <summary>Serves the four customers of level 2-1 as they come (three shashlik, one juice).</summary>
    static void ServeAll()
    {
        Player.Wait(1);
        // Three cook-and-serve passes. Only the first pass waits 3.1 after the plate and then taps
        // the juice, so four dishes go out in total: three shashlik and one juice.
        for (int i = 0; i < 3; i++)
        {
            // The wait of 6 leaves the raw shashlik on the stove before its "(Clone)" copy under
            // ShashlikStove0 is tapped onto the plate.
            Play.Tap(Counter + "Shashlik", 6);
            Play.Tap(Counter + "ShashlikStove0/Shashlik(Clone)", 0.1f);
            Play.Tap(Counter + "ShashlikPlate0/Plate", i == 0 ? 3.1f : 0.1f);
            if (i == 0) Play.Tap(Counter + "JuiceHolder0/Juice(Clone)", 0.1f);
        }
        // This long final wait gives the level time to reach its end screen before callers assert
        // on it.
        Player.Wait(10);
    }

    [Fact]
    public void MoreCustomersBoughtWithGemsOnTheWarningLetTheLevelComplete()
    {
        // With 100 gems the warning's price can be paid. The 5 energy lets the assertion at the
        // end show that a won level leaves energy unchanged.
        Table table = Play.Restaurant(2, 1, new Dictionary<string, int> { [GameConstants.totalGems] = 100, [GameConstants.totalEnergy] = 5 });
        // With nothing served in a wait of 60, the test expects the "Out of Customers!" warning.
        Player.Wait(60);
        Assert.Equal("Out of Customers!", Player.Find("Canvas/Dialogues/WarningDialogue/Heading").GetComponent<Text>().text);
        // The price is read from the dialogue's own text, so the gem check follows whatever price
        // the warning shows.
        int price = int.Parse(Player.Find("Canvas/Dialogues/WarningDialogue/Price").GetComponent<Text>().text);
        Play.Tap("Canvas/Dialogues/WarningDialogue/Buy", 0.6f);
        ServeAll();
        Assert.Equal(4, table.serveDishes);
        Assert.True(Play.Shown("Canvas/Dialogues/LevelComplete"));
        Assert.False(Play.Shown("Canvas/Dialogues/LevelFail"));
        // The test expects two gems on top of what the purchase left. For example, a shown price
        // of 10 gives 100 - 10 + 2 = 92.
        Assert.Equal(100 - price + 2, GameEconomy.instance.SET_GET_TOTAL_GEMS_OF_GAME);
        Assert.Equal(5, GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME);
        Assert.Equal(1, PlayerPrefs.GetInt(GameConstants.keyGot + "2"));
    }

    [Fact]
    public void SixthWinAsksForARatingFirstThenLikeOpensTheStoreAndTheCompleteScreen()
    {
        List<string> output = new List<string>();
        // Setting dialogueCounter to 5 makes this win the sixth. The output list collects the
        // lines sent to Player.Output, so the store link can be checked.
        Play.Restaurant(2, 1, new Dictionary<string, int> { [GameConstants.dialogueCounter] = 5, [GameConstants.totalEnergy] = 5 }, output);
        ServeAll();
        Assert.True(Play.Shown("Canvas/Dialogues/RateDialogue"));
        Assert.False(Play.Shown("Canvas/Dialogues/LevelComplete"));
        Play.Tap("Canvas/Dialogues/RateDialogue/Like", 3);
        // Expects a "[url]" output line that begins with the store's app-details address.
        Assert.Contains(output, s => s.StartsWith("[url] https://play.google.com/store/apps/details"));
        Assert.True(Play.Shown("Canvas/Dialogues/LevelComplete"));
        Assert.Equal(1, PlayerPrefs.GetInt("callRateDialogue"));
        // After the rating, the counter is expected to start again from 1.
        Assert.Equal(1, PlayerPrefs.GetInt(GameConstants.dialogueCounter));
    }

    [Fact]
    public void ReplayAfterALostLevelReopensItsTargetScreenOnTheMap()
    {
        Play.Restaurant(2, 1, new Dictionary<string, int> { [GameConstants.totalEnergy] = 5 });
        Player.Wait(60);
        Play.Tap("Canvas/Dialogues/WarningDialogue/No", 2);
        Play.Tap("Canvas/Dialogues/LevelFail/Replay", 3);
        Assert.Equal(1, Player.ActiveScene);
        Assert.True(Play.Shown("Canvas/Dialogues/TargetScreen"));
        Assert.Equal("LEVEL 2 - 1", Player.Find("Canvas/Dialogues/TargetScreen/Level").GetComponent<Text>().text);
        Assert.Equal(0, PlayerPrefs.GetInt(GameConstants.shouldTargetScreenOn));
    }
}
