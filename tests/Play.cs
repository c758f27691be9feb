// Shared start of the tests: the game as the README starts it, on a fresh save file, driven by taps and waits.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
    /// <summary>Starts the game at scene 0 on a new save file holding the given saved ints.</summary>
    public static string Start(Dictionary<string, int> saved = null, List<string> output = null)
    {
        string prefs = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N") + ".prefs");
        if (saved != null)
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, int> kv in saved) lines.Add(kv.Key + "\ti\t" + kv.Value);
            File.WriteAllLines(prefs, lines);
        }
        Player.Output = output == null ? (Action<string>)(s => { }) : output.Add;
        Game.Start(prefs);
        return prefs;
    }

    /// <summary>Starts on a save with these ints and opens the level's restaurant at a level and sub-level
    /// (1 to 3), as the map's Play does once the level is chosen; change, when given, alters the level read.</summary>
    public static Table Restaurant(int level, int subLevel, Dictionary<string, int> saved = null, List<string> output = null, Action<GameEconomy> change = null)
    {
        saved = saved ?? new Dictionary<string, int>();
        saved["HasAgreedWithPrivacy"] = 1;
        Start(saved, output);
        GameEconomy.instance.initializeData(level, subLevel);
        change?.Invoke(GameEconomy.instance);
        Player.LoadScene(GameEconomy.instance.gpNumber + 2);
        return Player.Find("Canvas/Managers/Table").GetComponent<Table>();
    }

    /// <summary>Taps the object at path; fails the test when nothing there takes the tap.</summary>
    public static void Tap(string path, float wait = 1f)
    {
        Assert.True(Player.Tap(path), "nothing to tap at " + path);
        Player.Wait(wait);
    }

    /// <summary>The tutorial's hand is on the object at path and its bar says text.</summary>
    public static void Hint(string text, string path)
    {
        GameObject hand = Player.Find("Canvas/Tutorial/Hand");
        Assert.True(hand.activeInHierarchy);
        Assert.Equal(Player.Find(path).transform.position, hand.transform.position);
        Assert.Equal(text, Player.Find("Canvas/Tutorial/DialogueBar/Text").GetComponent<UnityEngine.UI.Text>().text);
    }

    public static bool Shown(string path)
    {
        GameObject go = Player.Find(path);
        return go != null && go.activeInHierarchy;
    }
}
