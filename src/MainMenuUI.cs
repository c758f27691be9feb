/*
 * Main-menu controls built on UI. On start they restore saved sound and music states; the toggles
 * flip and save each one. The settings buttons fan out and fold back. toggleSettings is the state
 * shared by opening, folding and the delayed deactivation in doOffObjects. Opening a dialog or the
 * more-apps page also folds the buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections;

public class MainMenuUI : UI
{
    [Header("Managers")]
    public MainMenu mainMenu;



    [Header("GameObjects")]
    public GameObject settingsButtons;
    public GameObject[] buttonsPosition;
    public GameObject settingDialogue;




    [Header("UI Elements")]
    public Image sound;
    public Image music;
    public Sprite[] soundImages;
    public Sprite[] musicImages;





    [Header("Other Variables")]
    public bool toggleSettings;








    void Start()
    {
        // to check the status of sound
        if (PlayerPrefs.GetInt(GameConstants.soundStatus, 1) == 1)
        {
            sound.sprite = soundImages[0];
            SoundManager._instance.playSound();
        }
        else
        {
            sound.sprite = soundImages[1];
            SoundManager._instance.stopSound();
        }


        // to check the status of music
        if (PlayerPrefs.GetInt(GameConstants.musicStatus, 1) == 1)
        {
            music.sprite = musicImages[0];
            SoundManager._instance.playMusic();
        }
        else
        {
            music.sprite = musicImages[1];
            SoundManager._instance.stopMusic();
        }
    }




    /// <summary>
    /// Opens the store page, then folds the settings buttons.
    /// </summary>
    public void clickOnMoreApp()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample%20Studio");
        moveButtonsBack();
    }









    public void clickOnSettingsButton()
    {
        // animate the buttons

        SoundManager._instance.buttonSound(1);

        // Each child is shown and moved over 0.3 s to the buttonsPosition entry with the same
        // index, so buttonsPosition needs at least as many entries as settingsButtons has
        // children.
        if (!toggleSettings)
        {
            toggleSettings = true;
            SoundManager._instance.popUpSound(1);

            // to move the buttons

            for (int i = 0; i < settingsButtons.transform.childCount; i++)
            {
                settingsButtons.transform.GetChild(i).gameObject.SetActive(true);
                settingsButtons.transform.GetChild(i).DOMove(buttonsPosition[i].transform.position, 0.3f);
            }

        }
        else
        {
            moveButtonsBack();
        }

        
    }

    /// <summary>
    /// Clears toggleSettings before scheduling, since doOffObjects reads it. Every child tweens
    /// back to the parent's position over 0.3 s. Only active children are scheduled for hiding,
    /// with the same 0.3 s delay, so they disappear as they arrive.
    /// </summary>
    void moveButtonsBack()
    {
        SoundManager._instance.buttonSound(1);
        SoundManager._instance.popDownSound(1);
        toggleSettings = false;
        for (int i = 0; i < settingsButtons.transform.childCount; i++)
        {
            settingsButtons.transform.GetChild(i).DOMove(settingsButtons.transform.position, 0.3f);

            if (settingsButtons.transform.GetChild(i).gameObject.activeSelf)
            {
                StartCoroutine(doOffObjects(settingsButtons.transform.GetChild(i).gameObject));
            }
        }

    }







    /// <summary>
    /// Flips the saved flag and the sprite together so they match what Start reads on the next
    /// load; the button sound plays after the change.
    /// </summary>
    public void clickOnToggleSound()
    {
        if (PlayerPrefs.GetInt(GameConstants.soundStatus, 1) == 1)
        {
            sound.sprite = soundImages[1];
            PlayerPrefs.SetInt(GameConstants.soundStatus, 0);
            SoundManager._instance.stopSound();
        }
        else
        {
            sound.sprite = soundImages[0];
            PlayerPrefs.SetInt(GameConstants.soundStatus, 1);
            SoundManager._instance.playSound();
        }


        SoundManager._instance.buttonSound(1);
    }








    /// <summary>
    /// Works like clickOnToggleSound for music, except the button sound plays before the change.
    /// </summary>
    public void clickOnToggleMusic()
    {

        SoundManager._instance.buttonSound(1);

        if (PlayerPrefs.GetInt(GameConstants.musicStatus, 1) == 1)
        {
            music.sprite = musicImages[1];
            PlayerPrefs.SetInt(GameConstants.musicStatus, 0);
            SoundManager._instance.stopMusic();
        }
        else
        {
            music.sprite = musicImages[0];
            PlayerPrefs.SetInt(GameConstants.musicStatus, 1);
            SoundManager._instance.playMusic();
        }
    }








    /// <summary>
    /// Activates the parent before the dialog so the dialog can show, pulses it to 1.2 and back in
    /// 0.4 s, then folds the settings buttons.
    /// </summary>
    public void showClickedDialogue(GameObject dialogue)
    {
        SoundManager._instance.buttonSound(1);
        SoundManager._instance.popDownSound(1);
        dialogue.transform.parent.gameObject.SetActive(true);
        dialogue.SetActive(true);
        


        dialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
        {
            dialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f);
        });

        moveButtonsBack();
    }






    IEnumerator doOffObjects(GameObject button)
    {
        yield return new WaitForSeconds(0.3f);
        // A settings tap within the wait shows the buttons again, so they stay on.
        if (!toggleSettings)
        {
            button.SetActive(false);
        }
    }



}
