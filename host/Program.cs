// The start: plays the Unity player's part. It registers the game's scenes in build order, loads scene 0
// and reads one command a line from standard input (see README.md).
using System;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        // The prefs path comes from "--prefs PATH" only when that pair is the first two arguments;
        // otherwise the GAME_PREFS environment variable is used, and if that is unset the default
        // "game.prefs" is used.
        string prefs = args.Length > 1 && args[0] == "--prefs" ? args[1] : Environment.GetEnvironmentVariable("GAME_PREFS") ?? "game.prefs";
        Game.Start(prefs);
        string line;
        // Input ends on end of stream, on a "quit" command, or as soon as the player reports a
        // quit request, which is checked before each read.
        while (!Player.QuitRequested && (line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            // Blank lines and lines starting with '#' are skipped, so a script file can hold
            // comments.
            if (line.Length == 0 || line.StartsWith("#")) continue;
            // The line splits at its first space: "tap Canvas/Play" gives command "tap" and
            // argument "Canvas/Play"; a line without a space gets an empty argument.
            int space = line.IndexOf(' ');
            string command = space < 0 ? line : line.Substring(0, space);
            string argument = space < 0 ? "" : line.Substring(space + 1).Trim();
            try
            {
                if (!Run(command, argument)) break;
            }
            catch (Exception e)
            {
                // A failing command only prints its exception type and message, and the loop goes
                // on with the next line.
                Console.WriteLine("[error] " + e.GetType().Name + ": " + e.Message);
            }
        }
        // Pause(true) runs once on the way out, however the loop ended.
        Player.Pause(true);
        return 0;
    }

    static bool Run(string command, string argument)
    {
        switch (command)
        {
            case "tap":
                Console.WriteLine(Player.Tap(argument) ? "tapped " + argument : "nothing to tap at " + argument);
                // A frame runs after the tap, as after "back", so the tap's effects apply before
                // the next command is read.
                Player.Frame();
                return true;
            case "wait":
                // The invariant culture makes "0.5" parse the same under any locale; a bad number
                // throws, and Main reports it.
                Player.Wait(float.Parse(argument, System.Globalization.CultureInfo.InvariantCulture));
                return true;
            case "show":
                Console.Write(Player.Show(argument));
                return true;
            case "prefs":
                Console.WriteLine(PlayerPrefs.Dump());
                return true;
            case "back":
                Player.PressBack();
                Player.Frame();
                return true;
            case "quit":
                // This is the only command that returns false, which ends Main's loop.
                return false;
            default:
                Console.WriteLine("commands: tap PATH, wait SECONDS, show [PATH], prefs, back, quit");
                return true;
        }
    }
}

/// <summary>The game as the player starts it: the scenes of the build, then scene 0.</summary>
public static class Game
{
    /// <summary>
    /// The order is the build order: index 0 is the scene Start loads first, and indices 2 to 4 are
    /// the three restaurants.
    /// </summary>
    public static readonly string[] SceneNames = { "MainMenu", "Levels Upgrades", "Restaurant1", "Restaurant2", "Restaurant3" };

    public static void Start(string prefsPath, int seed = 1)
    {
        Player.Reset(prefsPath, seed);
        Player.RegisterScene(SceneNames[0], MainMenuScene.Build);
        Player.RegisterScene(SceneNames[1], LevelMapScene.Build);
        // The three restaurant scenes share one builder and differ only in the index passed to it,
        // 0 to 2.
        Player.RegisterScene(SceneNames[2], () => RestaurantScenes.Build(0));
        Player.RegisterScene(SceneNames[3], () => RestaurantScenes.Build(1));
        Player.RegisterScene(SceneNames[4], () => RestaurantScenes.Build(2));
        // Scenes are registered before loading, so scene 0 is a known name when LoadScene runs.
        Player.LoadScene(0);
        Player.Frame();
    }
}
