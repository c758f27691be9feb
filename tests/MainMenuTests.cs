// The main menu from the first start, its saved settings, and Play.
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests start at scene 0 through Play.Start. The saved consent flag decides whether the consent
/// dialogue or the Play button shows.
/// </summary>
public class MainMenuTests
{
    [Fact]
    public void ConsentIsAskedOnceThenThePlayButtonShows()
    {
        // No saved values are passed, so no prefs file is written first and consent has to be
        // asked. The returned path is reused below.
        string prefs = Play.Start();
        Player.Wait(1f);
        Assert.True(Play.Shown("Canvas/ConsentDialogueOverlay/ConsentDialogue"));
        Assert.False(Play.Shown("Canvas/PlayButton"));
        Play.Tap("Canvas/ConsentDialogueOverlay/ConsentDialogue/Accept", 2f);
        Assert.False(Play.Shown("Canvas/ConsentDialogueOverlay"));
        Assert.True(Play.Shown("Canvas/PlayButton"));

        // Starting again on the same prefs path checks that the acceptance was saved, so consent
        // must not be asked a second time.
        Game.Start(prefs);
        Player.Wait(2f);
        Assert.False(Play.Shown("Canvas/ConsentDialogueOverlay"));
        Assert.True(Play.Shown("Canvas/PlayButton"));
    }

    [Fact]
    public void MusicToggleIsSavedAndBackAsksToQuit()
    {
        Play.Start(new Dictionary<string, int> { { "HasAgreedWithPrivacy", 1 } });
        Player.Wait(2f);
        Play.Tap("Canvas/SettingsButton");
        Play.Tap("Canvas/SettingsButtons/Settings");
        Play.Tap("Canvas/DialogueOverlay/SettingDialogue/Music");
        // The default of 1 means a missing key fails the check, so the toggle must have saved 0.
        Assert.Equal(0, PlayerPrefs.GetInt(GameConstants.musicStatus, 1));
        Assert.False(SoundManager._instance.musicAudioSource.enabled);
        Play.Tap("Canvas/DialogueOverlay/SettingDialogue/Music");
        Assert.True(SoundManager._instance.musicAudioSource.isPlaying);

        // Back on the menu is expected to open the exit dialogue rather than leave.
        Player.PressBack();
        Player.Wait(1f);
        Assert.True(Play.Shown("Canvas/ExitDialogueOverlay/ExitDialogue"));
    }

    [Fact]
    public void PlayShowsTheLoadingScreenThenTheLevelMap()
    {
        List<string> output = new List<string>();
        Play.Start(new Dictionary<string, int> { { "HasAgreedWithPrivacy", 1 } }, output);
        Player.Wait(2f);
        Play.Tap("Canvas/PlayButton");
        Assert.True(Play.Shown("Canvas/LoadingScreen"));
        Assert.False(string.IsNullOrEmpty(Player.Find("Canvas/LoadingScreen/Tips").GetComponent<UnityEngine.UI.Text>().text));
        Player.Wait(4f);
        Assert.Equal(1, Player.ActiveScene);
        // Going to the map is expected to send an "[ads] interstitial" line to the output.
        Assert.Contains("[ads] interstitial", output);
    }
}
