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

    /// <summary>Taps the object at path; fails the test when nothing there takes the tap.</summary>
    public static void Tap(string path, float wait = 1f)
    {
        Assert.True(Player.Tap(path), "nothing to tap at " + path);
        Player.Wait(wait);
    }

    public static bool Shown(string path)
    {
        GameObject go = Player.Find(path);
        return go != null && go.activeInHierarchy;
    }
}
