/*
 * Runs main-menu startup behind a one-time privacy consent flag. Once consent is stored it resets
 * DOTween, starts the music, ads and the play button. The play button calls loadScene, which shows
 * a loading screen with rotating tips and runs a 3-second fill. It then loads the scene
 * asynchronously and tracks progress on the same fill image.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
using System;
using System.Collections;
using UnityEngine.Networking;
using UnityEngine.Events;

public class MainMenu : MonoBehaviour
{

    [Header("GameObjects")]
    public MainMenuUI maineMenuUI;
    public GameObject consentDialogue;
    public GameObject loadingScreen;
    public GameObject settingDialogue;
    public GameObject contactSupport;
    public GameObject ads;
    public GameObject playButton;
    public GameObject inApps;
    public Image fillLoadingImage;

    private Coroutine tipsCoroutine;



    void Start()
    {
        // Only clickOnAcceptButton stores the flag as 1; until then, starting the menu shows the
        // dialog and skips initializeThings.
        if (PlayerPrefs.GetInt("HasAgreedWithPrivacy", 0) == 0) {
                consentDialogue.gameObject.SetActive(true);
                consentDialogue.transform.parent.gameObject.SetActive(true);
                SoundManager._instance.popUpSound(1);
                consentDialogue.transform.DOScale(new Vector3(1.1f, 1.1f, 1.1f), 0.3f).OnComplete(() => {
                    consentDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.3f);
                });
        }
        else {
            initializeThings();
        }
        
    }
    /// <summary>
    /// Reached from Start or after consent, so on either path it runs once per menu load.
    /// </summary>
    void initializeThings()
    {
        // Kills every existing tween, including those of other objects, before reinitialising. The
        // Init arguments turn on recycling and safe mode with verbose logging, and the capacity is
        // 10000 tweeners and 5000 sequences.
        DOTween.Clear(true);
        DOTween.Init(true, true, LogBehaviour.Verbose).SetCapacity(10000, 5000);
        ads.SetActive(true);
        inApps.SetActive(true);
        SoundManager._instance.changeTrack(SoundManager._instance.mainMenuMusic);
        StartCoroutine(activePlayButton());
        
    }
    /// <summary>
    /// The banner and play button appear 1 s after setup.
    /// </summary>
    IEnumerator activePlayButton()
    {
        yield return new WaitForSeconds(1f);
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.BottomSmart);
        playButton.SetActive(true);
    }
    public void clickOnAcceptButton()
    {
        PlayerPrefs.SetInt("HasAgreedWithPrivacy", 1);
        SoundManager._instance.popUpSound(1);
        // Both steps scale to 1.1, so the dialog never shrinks back; it is hidden after 0.6 s, and
        // only then does initializeThings run.
        consentDialogue.transform.DOScale(new Vector3(1.1f, 1.1f, 1.1f), 0.3f).OnComplete(() =>
        {
            consentDialogue.transform.DOScale(new Vector3(1.1f, 1.1f, 1.1f), 0.3f).OnComplete(() =>
            {
                consentDialogue.gameObject.SetActive(false);
                consentDialogue.transform.parent.gameObject.SetActive(false);
                initializeThings();
            });
        });
    }
    public void clickOnConstactSupport()
    {
        SoundManager._instance.buttonSound(1);
        SoundManager._instance.popDownSound(1);
        // Closes settings and then opens contactSupport with the same pulse, one after the other,
        // about 1.2 s in all.
        settingDialogue.transform.DOScale(new Vector3(1.1f, 1.1f, 1.1f), 0.3f).OnComplete(() => {
            settingDialogue.transform.DOScale(new Vector3(1.0f, 1.0f, 1f), 0.3f).OnComplete(() => {
                settingDialogue.SetActive(false);
                contactSupport.SetActive(true);
                contactSupport.transform.DOScale(new Vector3(1.1f, 1.1f, 1.1f), 0.3f).OnComplete(() => {
                    contactSupport.transform.DOScale(new Vector3(1.0f, 1.0f, 1f), 0.3f);
                });
            });
        });
    }
    
    public void clickOnPlayButton()
    {
        SoundManager._instance.buttonSound(1);
        ElneRexAds.Hide_Banner();
        loadScene("Levels Upgrades");
    }









    /// <summary>
    /// The fill tween runs a fixed 3 s before loading starts, whatever the real load time.
    /// tipsCoroutine is kept so loadSceneThroughAsync can stop it.
    /// </summary>
    public void loadScene(string sceneName)
    {
        loadingScreen.SetActive(true);
        tipsCoroutine = StartCoroutine(showTips());
        // start playing animation
        fillLoadingImage.DOFillAmount(1, 3).OnComplete(() => {
            ElneRexAds.Show_Interstatial();
            StartCoroutine(loadSceneThroughAsync(sceneName));
        });
    }

    IEnumerator loadSceneThroughAsync(string sceneName)
    {

        AsyncOperation asyncOperation = SceneManager.LoadSceneAsync(sceneName);

        

        while (!asyncOperation.isDone)
        {
            

            //get load value
            fillLoadingImage.fillAmount = asyncOperation.progress;


            yield return null;

            // Checked each frame after yielding; the tips stop once progress reaches 0.95.
            if (asyncOperation.progress>=.95f)
            {
                StopCoroutine(tipsCoroutine);
            }

        }

    }
    /// <summary>
    /// Shows a random entry from Tips every 2 s until stopped; the same tip can repeat, and Tips
    /// must not be empty.
    /// </summary>
    IEnumerator showTips()
    {
        while (true)
        {
            System.Random random = new System.Random();
            int tipIndex = random.Next(0, maineMenuUI.Tips.Length);
            maineMenuUI.tipsText.text = maineMenuUI.Tips[tipIndex];
            yield return new WaitForSeconds(2);
        }
    }
}
