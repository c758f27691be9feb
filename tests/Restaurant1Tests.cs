// Restaurant 1 (scene 2) played by taps: serving and completing a level, a combo kept, a missed target,
// burning on a no-burn level, pause and exit, the first level's tutorial, a plate's dish id, a plate
// binned by a double tap, a customer reused after an unlock tutorial, a second cake cut, and a hint
// dismissed while its bar slides in.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test loads restaurant 1 at a chosen level through Play.Restaurant and plays it with timed
/// taps. The waits set how long each step is given before the next tap or assertion.
/// </summary>
public class Restaurant1Tests
{
    const string Counter = "Canvas/Counter/";

    /// <summary>Cooks a raw item on its first stove and puts it on its first plate.</summary>
    static void Cook(string item, string stove)
    {
        // The wait of 6 leaves the raw item cooking before its "(Clone)" copy under the stove is
        // tapped.
        Play.Tap(Counter + item, 6);
        Play.Tap(Counter + stove + "/" + item + "(Clone)", 0.1f);
    }

    /// <summary>
    /// The short default wait lets callers chain taps. They pass a longer wait when the customer
    /// must react first.
    /// </summary>
    static void Serve(string plate, float wait = 0.1f)
    {
        Play.Tap(Counter + plate + "/Plate", wait);
    }

    [Fact]
    public void ServedLevelPaysCoinsAndCompletesWithKeyAndNextSubLevel()
    {
        // levelNumber starts at 1, and completing 2-1 is expected to raise it to 2.
        Table table = Play.Restaurant(2, 1, new Dictionary<string, int> { [GameConstants.levelNumber] = 1 });
        Player.Wait(1);
        Cook("Shashlik", "ShashlikStove0");
        Serve("ShashlikPlate0");
        // The wait of 3 before the juice repeats the order of ServeAll's first pass.
        Player.Wait(3);
        Play.Tap(Counter + "JuiceHolder0/Juice(Clone)", 0.1f);
        Cook("Shashlik", "ShashlikStove0");
        Serve("ShashlikPlate0");
        Cook("Shashlik", "ShashlikStove0");
        Serve("ShashlikPlate0");
        Player.Wait(8);
        // The level coins are expected to be three PRICE_OF_TABLE_1_TIKKA (one for each shashlik
        // served) plus one PRICE_OF_TABLE_1_JUICE.
        Assert.Equal(3 * GameEconomy.instance.PRICE_OF_TABLE_1_TIKKA + GameEconomy.instance.PRICE_OF_TABLE_1_JUICE, table.currentCoins);
        Assert.Equal(4, table.serveDishes);
        Assert.True(Play.Shown("Canvas/Dialogues/LevelComplete"));
        // The save started with no coins, so the total is expected to be the level coins plus the
        // combo coins.
        Assert.Equal(table.currentCoins + table.getComboCoins(), GameEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME);
        Assert.Equal(1, PlayerPrefs.GetInt(GameConstants.keyGot + "2"));
        // The key is levelNumber + subLevels + "2", and its value is expected to be 1 for level 2.
        Assert.Equal(1, PlayerPrefs.GetInt(GameConstants.levelNumber + GameConstants.subLevels + "2"));
        Assert.Equal(2, PlayerPrefs.GetInt(GameConstants.levelNumber));
    }

    [Fact]
    public void SecondServeWithinTheComboWindowKeepsTheComboPastTheFirstWindow()
    {
        Play.Restaurant(2, 1);
        Player.Wait(1);
        Cook("Shashlik", "ShashlikStove0");
        // The juice is tapped 3 after the first serve. The wait of 6 that follows it should
        // outlast the first serve's window, so both lit counters show that the second serve kept
        // the combo.
        Serve("ShashlikPlate0", 3);
        Play.Tap(Counter + "JuiceHolder0/Juice(Clone)", 6);
        Assert.True(Player.Find("Canvas/GamePlayUI/Combo/Counter0").GetComponent<Image>().enabled);
        Assert.True(Player.Find("Canvas/GamePlayUI/Combo/Counter1").GetComponent<Image>().enabled);
    }

    [Fact]
    public void MissedTargetShowsTheWarningThenFails()
    {
        Play.Restaurant(2, 1, new Dictionary<string, int> { [GameConstants.totalEnergy] = 5 });
        // A wait of 60 with no serving lets the customers run out.
        Player.Wait(60);
        Assert.True(Play.Shown("Canvas/Dialogues/WarningDialogue"));
        Assert.Equal("Out of Customers!", Player.Find("Canvas/Dialogues/WarningDialogue/Heading").GetComponent<Text>().text);
        Play.Tap("Canvas/Dialogues/WarningDialogue/No");
        Assert.True(Play.Shown("Canvas/Dialogues/LevelFail"));
        // Declining the warning is expected to cost one of the 5 energy.
        Assert.Equal(4, GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME);
    }

    [Fact]
    public void SteakLeftOnTheStoveBurnsAndFailsTheNoBurnLevel()
    {
        Table table = Play.Restaurant(8, 2, new Dictionary<string, int> { [GameConstants.totalEnergy] = 5 });
        Player.Wait(1);
        // The side target is expected to equal burnStatusNumber on level 8-2.
        Assert.Equal(GameEconomy.instance.burnStatusNumber, table.sideTarget);
        // The steak is left on the stove through a wait of 15 without being picked up, so it
        // should burn.
        Play.Tap(Counter + "Steak", 15);
        Assert.True(Player.Find(Counter + "SteakStove0/Steak(Clone)").GetComponent<CookingItem>().isBurnt);
        Player.Wait(5);
        Assert.True(Play.Shown("Canvas/Dialogues/LevelFail"));
        Assert.True(Player.Find("Canvas/Dialogues/LevelFail/SideTarget").GetComponent<Image>().enabled);
    }

    [Fact]
    public void PauseStopsTheClockAndExitCostsEnergy()
    {
        Play.Restaurant(6, 3, new Dictionary<string, int> { [GameConstants.totalEnergy] = 5, [GameConstants.firstTimeGiveAssets] = 1 });
        Player.Wait(5);
        TimerOrCustomer clock = Player.Find("Canvas/GamePlayUI/TimerOrCustomer").GetComponent<TimerOrCustomer>();
        Play.Tap("Canvas/GamePlayUI/PauseButton");
        // The count is taken after the pause tap. Ten waits later it must not have changed.
        int left = clock.totalToDecrease;
        Player.Wait(10);
        Assert.Equal(left, clock.totalToDecrease);
        Assert.True(left < 130);
        Play.Tap("Canvas/Dialogues/PauseDialogue/Exit");
        // Confirming the exit is expected to return to the map (scene 1) and take one energy.
        Play.Tap("Canvas/Dialogues/EnergyDialogue/Yes");
        Assert.Equal(1, Player.ActiveScene);
        Assert.Equal(4, GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME);
    }

    [Fact]
    public void FirstLevelTutorialPointsAtTheSteak()
    {
        Play.Restaurant(1, 1);
        Player.Wait(5);
        // Play.Hint checks that the hand sits on the steak and checks the bar's text. While the
        // hint shows, taps on other items are expected to be refused.
        Play.Hint("Tap on steak.", Counter + "Steak");
        Assert.False(Player.Tap(Counter + "Shashlik"));
        Assert.True(Player.Tap(Counter + "Steak"));
    }

    [Fact]
    public void PlateWithSteakAndAddOnsHoldsTheOrderedIdAndNoDishGetsNone()
    {
        // Lettuce is unlocked through the key made of unlockItemsStatus plus the item name. The
        // steak plated with lettuce and brown sauce is expected to carry the first customer's
        // order id.
        Play.Restaurant(5, 1, new Dictionary<string, int> { [GameConstants.unlockItemsStatus + "Lettuce"] = 1 });
        Player.Wait(5);
        Customer customer = Player.Find("Canvas/Customers/Customer0").GetComponent<Customer>();
        Assert.Equal("T1_A3", customer.orderID[0]);
        Cook("Steak", "SteakStove0");
        Play.Tap(Counter + "Lettuce", 0.1f);
        Play.Tap(Counter + "BrownSauce", 0.5f);
        Plate plate = Player.Find(Counter + "SteakPlate0/Plate").GetComponent<Plate>();
        Assert.Equal(customer.orderID[0], plate.idOfProduct);
        Serve("SteakPlate0", 3);
        Assert.Equal(1, Player.Find("Canvas/Managers/Table").GetComponent<Table>().serveDishes);

        // The plate's contents are swapped in directly and findId is run again. A steak plate with
        // a steak and a tomato is expected to match no product and to give an empty id.
        plate.orderNames = new List<string> { GameConstants.table1SteakPlate, GameConstants.table1Steak, GameConstants.table1Tomato };
        plate.findId();
        Assert.Equal(string.Empty, plate.idOfProduct);
    }

    [Fact]
    public void PlateNobodyOrderedTappedTwiceGoesToTheDustbinAndItsStandTakesTheNextSteak()
    {
        // Level 2-1 orders shashlik and juice, so the steak plated below matches no customer.
        Play.Restaurant(2, 1);
        Player.Wait(1);
        Cook("Steak", "SteakStove0");
        Plate plate = Player.Find(Counter + "SteakPlate0/Plate").GetComponent<Plate>();
        Serve("SteakPlate0");
        // The second tap, with a wait of 1, is expected to bin the plate, which frees its stand
        // for the next steak.
        Serve("SteakPlate0", 1);
        Assert.False(plate.isMainItemPlaced);
        Cook("Steak", "SteakStove0");
        Assert.True(plate.isMainItemPlaced);
        // Neither tap counts as a served dish.
        Assert.Equal(0, Player.Find("Canvas/Managers/Table").GetComponent<Table>().serveDishes);
    }

    [Fact]
    public void CustomerReusedAfterTheUnlockTutorialGetsAngry()
    {
        Play.Restaurant(3, 1);
        Player.Wait(5);
        Customer customer = Player.Find("Canvas/Customers/Customer0").GetComponent<Customer>();
        Cook("Steak", "SteakStove0");
        Play.Tap(Counter + "Lettuce", 0.1f);
        // The wait of 8 after serving lets the customer be sent.
        Serve("SteakPlate0", 8);
        Assert.True(customer.isSent);
        // The wait uses the customer's own timeOfCustomer value, after which the reused customer
        // is expected to be angry.
        Player.Wait(customer.timeOfCustomer);
        Assert.True(customer.isAngery);
    }

    [Fact]
    public void SecondCakeCutShowsACakeFrameThroughout()
    {
        // CakeMaker is unlocked through its unlockItemsStatus key.
        Play.Restaurant(2, 1, new Dictionary<string, int> { [GameConstants.unlockItemsStatus + "CakeMaker"] = 1 });
        Player.Wait(1);
        Image cake = Player.Find(Counter + "CakeMaker").GetComponent<Image>();
        Play.Tap(Counter + "CakeMaker", 7);
        // The second cut is tapped with no wait. The loop then checks at six points, one wait
        // apart, that the cake image never loses its sprite.
        Play.Tap(Counter + "CakeMaker", 0);
        for (int i = 0; i < 6; i++)
        {
            Assert.NotNull(cake.sprite);
            Player.Wait(1);
        }
    }

    [Fact]
    public void HintDismissedWhileItsBarSlidesInStaysHidden()
    {
        Play.Restaurant(1, 1);
        // Polls in steps of 0.05, at most 200 times, until the bar shows. This makes the steak tap
        // land while the bar is still coming in. If the bar never shows, the loop still ends after
        // 10 in total.
        for (int i = 0; i < 200 && !Play.Shown("Canvas/Tutorial/DialogueBar"); i++) Player.Wait(0.05f);
        Play.Tap(Counter + "Steak", 0.5f);
        Assert.False(Play.Shown("Canvas/Tutorial/DialogueBar"));
    }
}
