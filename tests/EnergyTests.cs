// Energy on the level map: it refills one unit per ten minutes while the map is open, refills for the time
// the game was closed (from the saved time), and the "energy is full" notification is set while it is low.
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class EnergyTests
{
    static GameEconomy Economy { get { return GameEconomy.instance; } }

    /// <summary>Starts on a save with these ints (consent given, start energy granted), sets the saved
    /// strings, and goes through the menu's Play to the map.</summary>
    static List<string> ToMap(Dictionary<string, int> saved, Dictionary<string, string> strings = null)
    {
        List<string> output = new List<string>();
        saved["HasAgreedWithPrivacy"] = 1;
        saved[GameConstants.firstTimeGiveAssets] = 1;
        Play.Start(saved, output);
        foreach (KeyValuePair<string, string> kv in strings ?? new Dictionary<string, string>()) PlayerPrefs.SetString(kv.Key, kv.Value);
        Player.Wait(2);
        Play.Tap("Canvas/PlayButton", 5);
        Assert.Equal(1, Player.ActiveScene);
        return output;
    }

    /// <summary>Pauses the game, moves the cycle's start and the pause back by that many real minutes,
    /// and resumes.</summary>
    static void Away(int sinceCycle, int sincePause)
    {
        Player.Pause(true);
        long now = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
        PlayerPrefs.SetString(GameConstants.energyTimeInMiliSecondsForDifference, (now - sinceCycle * 60000L).ToString());
        PlayerPrefs.SetString(GameConstants.energyTimeInMiliSecondsToStore, (now - sincePause * 60000L).ToString());
        Player.Pause(false);
    }

    [Fact]
    public void LowEnergyRefillsOnTheMapAndSetsTheFullNotification()
    {
        List<string> output = ToMap(new Dictionary<string, int> { [GameConstants.totalEnergy] = 4 });
        Assert.Contains(output, line => line.StartsWith("[notification]") && line.Contains("Energy is full"));
        Player.Wait(9 * 60);
        Assert.Equal(4, Economy.SET_GET_TOTAL_ENERGY_OF_GAME);
        Player.Wait(2 * 60);
        Assert.Equal(5, Economy.SET_GET_TOTAL_ENERGY_OF_GAME);
        Assert.Equal(0, PlayerPrefs.GetInt(GameConstants.isTimerRunningForEnergy));
    }

    [Fact]
    public void EnergyRefillsForTheTimeTheGameWasClosed()
    {
        // Closed 15 minutes ago with 20 minutes left to full: one unit back at once, full 5 minutes later.
        string closed = (DateTime.Now.AddMinutes(-15).Ticks / TimeSpan.TicksPerMillisecond).ToString();
        ToMap(new Dictionary<string, int>
        {
            [GameConstants.totalEnergy] = 3, [GameConstants.energyDownStatus] = 3, [GameConstants.isTimerRunningForEnergy] = 1,
            [GameConstants.isEnergyTimeInMiliSecondsStoreForDifference] = 1, [GameConstants.energyTimeToStore] = 20 * 60,
        }, new Dictionary<string, string>
        {
            [GameConstants.energyTimeInMiliSecondsToStore] = closed, [GameConstants.energyTimeInMiliSecondsForDifference] = closed,
        });
        Assert.Equal(4, Economy.SET_GET_TOTAL_ENERGY_OF_GAME);
        Player.Wait(5 * 60 + 10);
        Assert.Equal(5, Economy.SET_GET_TOTAL_ENERGY_OF_GAME);
    }

    [Fact]
    public void ResumingRestoresEachRefillPeriodOfTheCycleOnce()
    {
        // A unit given on the map counts once: 11 minutes on the map, then 10 away.
        ToMap(new Dictionary<string, int> { [GameConstants.totalEnergy] = 1 });
        Player.Wait(11 * 60);
        Assert.Equal(2, Economy.SET_GET_TOTAL_ENERGY_OF_GAME);
        Away(21, 10);
        Assert.Equal(3, Economy.SET_GET_TOTAL_ENERGY_OF_GAME);
        // Units given at earlier resumes count once: 11 more minutes away.
        Away(32, 11);
        Assert.Equal(4, Economy.SET_GET_TOTAL_ENERGY_OF_GAME);
        // Units counted in a finished cycle do not count in the next one.
        ToMap(new Dictionary<string, int> { [GameConstants.totalEnergy] = 3, [GameConstants.energyDownStatus] = 5, [GameConstants.lifeRestoreStatus] = 2 });
        Away(12, 11);
        Assert.Equal(4, Economy.SET_GET_TOTAL_ENERGY_OF_GAME);
    }
}
