/*
 * Keeps one persistent audio player across scene loads and offers one method per game event, each
 * playing a clip through one of two sources. Music and effects are gated differently. The music
 * methods read the saved music setting each time they start playback. The effect methods never
 * read settings; they depend on whether soundAudioSource is enabled, which playSound and stopSound
 * switch. Methods backed by an array pick a clip at random, so adding clips to an array in the
 * Inspector adds variety without code changes. Callers reach the player through the static
 * _instance set in Awake.
 */
using UnityEngine;
using DG.Tweening;

public class SoundManager : MonoBehaviour
{

    [Header("Managers")]
    public static SoundManager _instance;

    [Header("Audio Sources")]
    public AudioSource soundAudioSource;
    /// <summary>
    /// Holds one clip at a time; changeTrack swaps it and playMusic restarts it.
    /// </summary>
    public AudioSource musicAudioSource;

    [Header("Tracks")]
    public AudioClip[] gamePlayMusic;
    public AudioClip mainMenuMusic;
    public AudioClip levelSelectionMusic;

    [Header("Game Complete Sounds")]
    public AudioClip[] levelComplete;
    public AudioClip[] levelFail;

    [Header("Pop Ups")]
    public AudioClip[] popUp;
    public AudioClip[] popDown;

    [Header("UI Sounds")]
    public AudioClip[] buttons;
    public AudioClip[] coinsAdd;
    public AudioClip coinsCount;
    public AudioClip coinsThrough;
    public AudioClip[] coinsSubtract;
    public AudioClip[] clock;
    public AudioClip[] customerEnter;
    public AudioClip[] customerLeave;
    public AudioClip[] sparckles;

    [Header("Game Play Sounds")]
    public AudioClip orderGoing;
    public AudioClip orderServe;
    public AudioClip cakeOrPiePlace;
    public AudioClip comboActive;
    public AudioClip powerUpActive;
    public AudioClip levelButtonAppear;
    public AudioClip upgradeItem;
    public AudioClip placePlate;

    public AudioClip itemCook;
    public AudioClip itemRecieve;
    public AudioClip itemBurnt;
    public AudioClip[] trash;
    public AudioClip itemPick;
    public AudioClip boiling;
    public AudioClip fryingComplete;
    public AudioClip frying;
    public AudioClip[] itemPlaced;
    public AudioClip itemTap;
    public AudioClip[] itemUnlock;
    public AudioClip wrongPick;
    public AudioClip pouring;
    public AudioClip ovenDoorOpen;
    public AudioClip ovenDoorClose;
    public AudioClip oven;
    public AudioClip saucePouring;
    public AudioClip itemThrow;
    public AudioClip grilling;
    public AudioClip spining;
    public AudioClip spinStoped;
    public AudioClip mixSalad;
    public AudioClip machinePress;
    public AudioClip juiceMaking;
    public AudioClip steamer;

    [Header("Voice Overs")]
    public AudioClip[] maleWaiting;
    public AudioClip[] maleHappy;
    public AudioClip[] maleAngry;
    public AudioClip[] femaleWaiting;
    public AudioClip[] femaleHappy;
    public AudioClip[] femaleAngry;

    private void Awake()
    {
        // The first instance is kept and survives scene loads. Any later copy destroys its own
        // GameObject, so only the original keeps playing.
        if (_instance == null)
        {
            _instance = this;
        }
        else
        {
            Destroy(this.gameObject);
        }
        // Runs in both branches. For a duplicate, Destroy has already queued the object for
        // removal at the end of the frame, so this call does not keep it alive.
        DontDestroyOnLoad(this.gameObject);
    }

    /// <summary>
    /// Music plays only when the saved music setting is 1, and a missing key counts as on. The
    /// source is re-enabled before Play is called, so a source disabled by stopMusic starts again
    /// from this call.
    /// </summary>
    public void playMusic()
    {
        if (PlayerPrefs.GetInt(GameConstants.musicStatus, 1) == 1)
        {
            musicAudioSource.enabled = true;
            musicAudioSource.Play();
        }
    }
    /// <summary>
    /// The clip is assigned even when music is off. A later playMusic call, once the setting is 1
    /// again, then plays this track.
    /// </summary>
    public void changeTrack(AudioClip track)
    {
        musicAudioSource.clip = track;
        playMusic();
    }
    /// <summary>
    /// This is not a pause. playMusic calls Play, which starts the clip from the beginning instead
    /// of resuming where it stopped.
    /// </summary>
    public void stopMusic()
    {
        musicAudioSource.enabled = false;
    }
    /// <summary>
    /// Enables the effect source only when the saved sound setting is 1 or missing; it plays
    /// nothing itself. When the setting is 0 it leaves the source as it was, so effects stay silent
    /// only if stopSound has already disabled it.
    /// </summary>
    public void playSound()
    {
        if (PlayerPrefs.GetInt(GameConstants.soundStatus, 1) == 1)
        {
            soundAudioSource.enabled = true;
        }
    }
    /// <summary>
    /// Unity does not play one-shots on a disabled AudioSource. After this call every effect method
    /// below stays silent until playSound enables the source again.
    /// </summary>
    public void stopSound()
    {
        soundAudioSource.enabled = false;
    }


    /// <summary>
    /// Random.Range with int arguments excludes the upper bound, so with three clips rand is 0, 1
    /// or 2 and every clip can be chosen. volume scales the source's own volume: 1f plays at the
    /// source level and 0.5f at half of it.
    /// </summary>
    public void levelCompleteSound(float volume)
    {
        int rand = Random.Range(0, levelComplete.Length);
        soundAudioSource.PlayOneShot(levelComplete[rand], volume);
    }

    public void levelFailSound(float volume)
    {
        int rand = Random.Range(0, levelFail.Length);
        soundAudioSource.PlayOneShot(levelFail[rand], volume);
    }

    /// <summary>
    /// Always plays the first pop-up clip, so this cue stays the same while popUpSound varies. It
    /// still needs popUp to hold at least one clip.
    /// </summary>
    public void loadOrderSound(float volume)
    {
        soundAudioSource.PlayOneShot(popUp[0], volume);
    }

    public void popUpSound(float volume)
    {
        int rand = Random.Range(0, popUp.Length);
        soundAudioSource.PlayOneShot(popUp[rand], volume);
    }

    public void popDownSound(float volume)
    {
        int rand = Random.Range(0, popDown.Length);
        soundAudioSource.PlayOneShot(popDown[rand], volume);
    }

    public void buttonSound(float volume)
    {
        int rand = Random.Range(0, buttons.Length);
        soundAudioSource.PlayOneShot(buttons[rand], volume);
    }

    public void coinsAddSound(float volume)
    {
        int rand = Random.Range(0, coinsAdd.Length);
        soundAudioSource.PlayOneShot(coinsAdd[rand], volume);
    }
    public void coinsSubtractSound(float volume)
    {
        int rand = Random.Range(0, coinsSubtract.Length);
        soundAudioSource.PlayOneShot(coinsSubtract[rand], volume);
    }
    public void clockSound(float volume)
    {
        int rand = Random.Range(0, clock.Length);
        soundAudioSource.PlayOneShot(clock[rand], volume);
    }
    public void customerEnterSound(float volume)
    {
        int rand = Random.Range(0, customerEnter.Length);
        soundAudioSource.PlayOneShot(customerEnter[rand], volume);
    }
    public void customerLeaveSound(float volume)
    {
        int rand = Random.Range(0, customerLeave.Length);
        soundAudioSource.PlayOneShot(customerLeave[rand], volume);
    }
    public void sparckleSound(float volume)
    {
        int rand = Random.Range(0, sparckles.Length);
        soundAudioSource.PlayOneShot(sparckles[rand], volume);
    }
    /// <summary>
    /// Unlike the array methods, this has no random pick, so each call plays the same clip. Calls
    /// in quick succession overlap on the shared source rather than cutting each other off.
    /// </summary>
    public void coinsCountSound(float volume)
    {
        soundAudioSource.PlayOneShot(coinsCount, volume);
    }
    /// <summary>
    /// Each of the six voice methods picks from its own array. Nothing in this class records which
    /// set fits a customer, so the caller chooses male or female.
    /// </summary>
    public void maleWaitingSound(float volume)
    {
        int rand = Random.Range(0, maleWaiting.Length);
        soundAudioSource.PlayOneShot(maleWaiting[rand], volume);
    }
    public void maleHappySound(float volume)
    {
        int rand = Random.Range(0, maleHappy.Length);
        soundAudioSource.PlayOneShot(maleHappy[rand], volume);
    }
    public void maleAngrySound(float volume)
    {
        int rand = Random.Range(0, maleAngry.Length);
        soundAudioSource.PlayOneShot(maleAngry[rand], volume);
    }
    public void femaleWaitingSound(float volume)
    {
        int rand = Random.Range(0, femaleWaiting.Length);
        soundAudioSource.PlayOneShot(femaleWaiting[rand], volume);
    }
    public void femaleHappySound(float volume)
    {
        int rand = Random.Range(0, femaleHappy.Length);
        soundAudioSource.PlayOneShot(femaleHappy[rand], volume);
    }
    public void femaleAngrySound(float volume)
    {
        int rand = Random.Range(0, femaleAngry.Length);
        soundAudioSource.PlayOneShot(femaleAngry[rand], volume);
    }
    public void itemCookSound(float volume)
    {
        soundAudioSource.PlayOneShot(itemCook, volume);
    }
    public void cakeOrPiePlaceSound(float volume)
    {
        soundAudioSource.PlayOneShot(cakeOrPiePlace, volume);
    }
    public void upgradeItemSound(float volume)
    {
        soundAudioSource.PlayOneShot(upgradeItem, volume);
    }
    public void saladMixSound(float volume)
    {
        soundAudioSource.PlayOneShot(mixSalad, volume);
    }
    public void machinePressSound(float volume)
    {
        soundAudioSource.PlayOneShot(machinePress, volume);
    }   
    public void grillingSound(float volume)
    {
        soundAudioSource.PlayOneShot(grilling, volume);
    }
    public void powerUpActiveSound(float volume)
    {
        soundAudioSource.PlayOneShot(powerUpActive, volume);
    }
    public void orderGoingSound(float volume)
    {
        soundAudioSource.PlayOneShot(orderGoing, volume);
    }
    public void orderServeSound(float volume)
    {
        soundAudioSource.PlayOneShot(orderServe, volume);
    }
    public void comboActiveSound(float volume)
    {
        soundAudioSource.PlayOneShot(comboActive, volume);
    }
    public void itemBurntSound(float volume)
    {
        soundAudioSource.PlayOneShot(itemBurnt, volume);
    }
    public void itemPickSound(float volume)
    {
        soundAudioSource.PlayOneShot(itemPick, volume);
    }
    public void levelButtonAppearSound(float volume)
    {
        soundAudioSource.PlayOneShot(levelButtonAppear, volume);
    }
    /// <summary>
    /// Uses the same random pick as the other array methods, so itemUnlock needs at least one clip
    /// assigned.
    /// </summary>
    public void itemUnlockSound(float volume)
    {
        int rand = Random.Range(0, itemUnlock.Length);
        soundAudioSource.PlayOneShot(itemUnlock[rand], volume);
    }
    public void juiceMakingSound(float volume)
    {
        soundAudioSource.PlayOneShot(juiceMaking, volume);
    }
    public void itemTapSound(float volume)
    {
        soundAudioSource.PlayOneShot(itemTap, volume);
    }
    /// <summary>
    /// The trash clip is chosen at random on every call, so two discards in a row may sound the
    /// same or different.
    /// </summary>
    public void trashSound(float volume)
    {
        int rand = Random.Range(0, trash.Length);
        soundAudioSource.PlayOneShot(trash[rand], volume);
    }
    public void wrongPickSound(float volume)
    {
        soundAudioSource.PlayOneShot(wrongPick, volume);
    }
    public void steamerSound(float volume)
    {
        soundAudioSource.PlayOneShot(steamer, volume);
    }
    public void pouringSound(float volume)
    {
        soundAudioSource.PlayOneShot(pouring, volume);
    }
    public void ovenDoorOpenSound(float volume)
    {
        soundAudioSource.PlayOneShot(ovenDoorOpen, volume);
    }
    public void ovenDoorCloseSound(float volume)
    {
        soundAudioSource.PlayOneShot(ovenDoorClose, volume);
    }
    public void ovenSound(float volume)
    {
        soundAudioSource.PlayOneShot(oven, volume);
    }
    public void saucePouringSound(float volume)
    {
        soundAudioSource.PlayOneShot(saucePouring, volume);
    }
    public void itemThrowSound(float volume)
    {
        soundAudioSource.PlayOneShot(itemThrow, volume);
    }
    /// <summary>
    /// itemPlaced is an array, while the similar placePlate and cakeOrPiePlace cues use one fixed
    /// clip each.
    /// </summary>
    public void itemPlacedSound(float volume)
    {
        int rand = Random.Range(0, itemPlaced.Length);
        soundAudioSource.PlayOneShot(itemPlaced[rand], volume);
    }
    public void fryingSound(float volume)
    {
        soundAudioSource.PlayOneShot(frying, volume);
    }
    public void boilingSound(float volume)
    {
        soundAudioSource.PlayOneShot(boiling, volume);
    }
    public void coinsThroughSound(float volume)
    {
        soundAudioSource.PlayOneShot(coinsThrough, volume);
    }
    public void placePlateSound(float volume)
    {
        soundAudioSource.PlayOneShot(placePlate, volume);
    }
    public void fryingCompleteSound(float volume)
    {
        soundAudioSource.PlayOneShot(fryingComplete, volume);
    }
    public void itemRecieveSound(float volume)
    {
        soundAudioSource.PlayOneShot(itemRecieve, volume);
    }
    /// <summary>
    /// None of these one-shots can be stopped on its own. The only way to cut one short here is
    /// stopSound, which disables the whole effect source.
    /// </summary>
    public void spiningSound(float volume)
    {
        soundAudioSource.PlayOneShot(spining, volume);
    }
    public void spinStopedSound(float volume)
    {
        soundAudioSource.PlayOneShot(spinStoped, volume);
    }

}
