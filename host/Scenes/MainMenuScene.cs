// Scene 0, the main menu: MainMenu and MainMenuUI with their dialogues, and the objects that live on
// across scenes (SoundManager, GameEconomy, ProductsGame, AchievmentAndMissionHandler, the store and ads).
using UnityEngine;

public static class MainMenuScene
{
    /// <summary>
    /// These tips are shown on the loading screen.
    /// </summary>
    static readonly string[] tips =
    {
        "Tip: serve the customer who waits longest first.",
        "Tip: a stove left alone burns what is on it.",
        "Tip: upgrades make dishes faster and pricier.",
    };

    public static void Build()
    {
        // The lasting objects are built before the canvas, so they exist before any menu object is
        // made.
        Lasting();
        GameObject canvas = Kit.Obj("Canvas");
        MainMenu menu = Kit.Add<MainMenu>("MainMenu", canvas);
        MainMenuUI ui = Kit.Add<MainMenuUI>("MainMenuUI", canvas);
        menu.maineMenuUI = ui;
        ui.mainMenu = menu;
        ui.Tips = tips;
        ui.soundImages = Kit.Sprites("sound", 2);
        ui.musicImages = Kit.Sprites("music", 2);
        Kit.Img("Background", canvas);
        // The ads and in-app objects start inactive, and MainMenu holds them.
        menu.ads = Kit.Add<ElneRexAds>("Ads", canvas, false).gameObject;
        menu.inApps = Kit.Add<IAP_Manager>("InApps", canvas, false).gameObject;
        // The play button starts hidden.
        menu.playButton = Kit.Btn("PlayButton", canvas, menu.clickOnPlayButton, false);
        Kit.Btn("SettingsButton", canvas, ui.clickOnSettingsButton);
        // The free-coins button first calls the UI's handler, then shows the rewarded video with
        // the UI's reward callback.
        Kit.Btn("FreeCoinsButton", canvas, () => { ui.clickOnGetFreeCoins(); ElneRexAds.Show_RewardedVideo(ui.rewardOnRewardedVideo); });

        GameObject dialogues = Kit.Obj("DialogueOverlay", canvas, false);
        GameObject settings = Kit.Img("SettingDialogue", dialogues, false).gameObject;
        // MainMenu and MainMenuUI hold the same settings dialogue object.
        menu.settingDialogue = ui.settingDialogue = settings;
        ui.sound = Kit.Btn("Sound", settings, ui.clickOnToggleSound).GetComponent<UnityEngine.UI.Image>();
        ui.music = Kit.Btn("Music", settings, ui.clickOnToggleMusic).GetComponent<UnityEngine.UI.Image>();
        Kit.Btn("ContactSupport", settings, menu.clickOnConstactSupport);
        Kit.Btn("Close", settings, () => ui.clickOnCrossOfDialogues(settings));
        GameObject support = menu.contactSupport = Kit.Img("ContactSupport", dialogues, false).gameObject;
        Kit.Btn("Email", support, () => ui.clickOnLinkButtons("mailto:support@studio.example"));
        Kit.Btn("Close", support, () => ui.clickOnCrossOfDialogues(support));

        ui.settingsButtons = Kit.Obj("SettingsButtons", canvas);
        // The three side buttons start hidden under one parent.
        Kit.Btn("Settings", ui.settingsButtons, () => ui.showClickedDialogue(settings), false);
        Kit.Btn("MoreApps", ui.settingsButtons, ui.clickOnMoreApp, false);
        Kit.Btn("Privacy", ui.settingsButtons, () => { ui.clickOnPrivacyButton(); ui.clickOnLinkButtons("https://big-brick-games/privacy"); }, false);
        ui.buttonsPosition = Kit.Objs("ButtonPosition", canvas, 3);
        // The three button positions are placed at heights 100, 200 and 300.
        for (int i = 0; i < 3; i++) ui.buttonsPosition[i].transform.position = new Vector3(0, 100 * (i + 1), 0);

        // Kit.Dialogue wraps the consent dialogue in its own hidden overlay.
        menu.consentDialogue = Kit.Dialogue("ConsentDialogue", canvas);
        Kit.Btn("Accept", menu.consentDialogue, menu.clickOnAcceptButton);
        Kit.Btn("PrivacyPolicy", menu.consentDialogue, () => { ui.clickOnPrivacyButton(); ui.clickOnLinkButtons("https://big-brick-games/privacy"); });

        ui.exitDialogue = Kit.Dialogue("ExitDialogue", canvas);
        Kit.Btn("Yes", ui.exitDialogue, ui.clickOnQuitButton);
        Kit.Btn("No", ui.exitDialogue, ui.clickOnPlayOn);

        menu.loadingScreen = Kit.Obj("LoadingScreen", canvas, false);
        menu.fillLoadingImage = Kit.Img("Fill", menu.loadingScreen);
        // The loading fill starts empty.
        menu.fillLoadingImage.fillAmount = 0f;
        // The tips text sits on the loading screen, so it shows only while loading.
        ui.tipsText = Kit.Txt("Tips", menu.loadingScreen);
    }

    /// <summary>The objects that the first scene holds and that live on across scenes. Built again with
    /// each main menu load, as the scene holds them; the copies remove themselves in Awake.</summary>
    static void Lasting()
    {
        SoundManager sound = Kit.Add<SoundManager>("SoundManager");
        // Sound effects and music play through separate audio sources on child objects.
        sound.soundAudioSource = Kit.Obj("Sounds", sound.gameObject).AddComponent<AudioSource>();
        sound.musicAudioSource = Kit.Obj("Music", sound.gameObject).AddComponent<AudioSource>();
        // Gameplay music gets three placeholder clips, which Kit.Art then leaves alone because the
        // field is already set.
        sound.gamePlayMusic = Kit.Clips("gamePlayMusic", 3);
        Kit.Add<GameEconomy>("GameEconomy");
        Kit.Add<ProductsGame>("ProductsGame");
        Kit.Add<AchievmentAndMissionHandler>("AchievmentAndMissionHandler");
    }
}
