/*
 * Base behaviour for menu screens. It opens the exit dialog on Escape, shows and hides dialogs
 * with a short scale pulse, opens links and grants a rewarded-video coin bonus. isEscapPressed
 * latches Escape so the exit dialog opens once, and only clickOnPlayOn clears it.
 * clickOnGetFreeCoins and rewardOnRewardedVideo share GameConstants.checkForWatchVideo as a tag
 * naming which screen asked for the video.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UI : MonoBehaviour
{


    [Header("GameObjects")]
    public GameObject exitDialogue;
    public string[] Tips;
    public Text tipsText;



    [Header("Other Variables")]
    public bool isEscapPressed;







    public void clickOnPrivacyButton()
    {
        SoundManager._instance.buttonSound(1);
    }



    /// <summary>
    /// Sets the tag that rewardOnRewardedVideo checks, so the reward applies only when this screen
    /// asked for the video.
    /// </summary>
    public virtual void clickOnGetFreeCoins()
    {

        GameConstants.checkForWatchVideo = "MainMenucheck";
        SoundManager._instance.buttonSound(1);
    }











    /// <summary>
    /// Passes 10 to the total-coins property when the tag matches; any other tag gives nothing.
    /// </summary>
    public void rewardOnRewardedVideo()
    {
        if (GameConstants.checkForWatchVideo == "MainMenucheck")
        {
            GameEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME = 10;
            SoundManager._instance.coinsAddSound(1);
        }
    }






    public virtual void clickOnPlayOn()
    {
        isEscapPressed = false;
        clickOnCrossOfDialogues(exitDialogue);

    }



    /// <summary>
    /// Pulses to 1.2 and back, then hides the parent and the dialog after 0.4 s; it leaves
    /// isEscapPressed as it is.
    /// </summary>
    public virtual void clickOnCrossOfDialogues(GameObject dialogue)
    {
        SoundManager._instance.buttonSound(1);
        SoundManager._instance.popUpSound(1);

        dialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
        {

            dialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f).OnComplete(()=> {

                dialogue.transform.parent.gameObject.SetActive(false);
                dialogue.SetActive(false);
            });
        });
    }









    /// <summary>
    /// Two substring checks swap the link for fixed pages, and the first match wins; any other link
    /// opens as given.
    /// </summary>
    public void clickOnLinkButtons(string link)
    {

        if (link.Contains("big-brick-games"))
        {
            link = "https://studio.example/privacy";
        }
        else if (link.Contains("Girls"))
        {
            link = "https://play.google.com/store/apps/developer?id=Sample%20Studio";
        }

        Application.OpenURL(link);

    }






    



    System.Collections.IEnumerator doOffObjects(GameObject button)
    {
        yield return new WaitForSeconds(0.3f);
        button.SetActive(false);
    }





    /// <summary>
    /// Switches back to the main-menu track and stops the sound-effects source.
    /// </summary>
    public virtual void clickOnHomeButton()
    {
        SoundManager._instance.changeTrack(SoundManager._instance.mainMenuMusic);
        SoundManager._instance.soundAudioSource.Stop();
        SoundManager._instance.buttonSound(1);
    }



    public void clickOnQuitButton()
    {
        SoundManager._instance.buttonSound(1);

        Application.Quit();

    }

    public void showDialogue(GameObject dialogue)
    {
        SoundManager._instance.buttonSound(1);
        SoundManager._instance.popDownSound(1);
        dialogue.transform.parent.gameObject.SetActive(true);
        dialogue.SetActive(true);

        dialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
        {
            dialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f);
        });
    }










    void Update()
    {
        // GetKey is true on every frame the key is held, so the flag keeps the dialog from being
        // reopened each frame.
        if (Input.GetKey(KeyCode.Escape) && isEscapPressed == false)
        {
            isEscapPressed = true;
            showDialogue(exitDialogue);
        }

        


    }





}
