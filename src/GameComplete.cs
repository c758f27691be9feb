/*
 * Runs the end-of-level screens. On completion it grants gems by sub-level, saves level and
 * sub-level progress, and counts up the rewards step by step. On failure it takes one energy,
 * shows the missed target and freezes time. Both paths count toward an interstitial ad, and the
 * buttons restore time before going back to the levels scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class GameComplete : MonoBehaviour
{
    [Header("Managers")]
    public Table table;
    [Header("GameObjects")]
    public GameObject levelCompleteDialogue;
    public GameObject levelFailDialogue;
    public GameObject[] combinationOfReward, nextButtons;
    [Header("UI Stuff")]
    public Image targetImageOnLevelFail;
    public Sprite[] targetImageSprite, sideTargetSprite;
    public Image sideTarget;
    public Text[] levelText, targetTextForLevelFail;
    public Text earnedCoinsOnLevelFail, keyText, gemsText, totalCoinsText, comboText;
    [Header("Particles")]
    public ParticleSystem[] starsParticles;
	int gemsToAdd;
	public Transform nextButtonPos;
	
	void Start () {
        
    }

    public void levelCompleted()
    {
        // Sub-levels 0, 1 and 2 grant 2, 3 and 5 gems. Any other value leaves gemsToAdd as it was,
        // which is 0 on a fresh instance.
        if (table.subLevelNumber == 0)
        {
            gemsToAdd = 2;
        }
        else if (table.subLevelNumber == 1)
        {
            gemsToAdd = 3;
        }
        else if (table.subLevelNumber == 2)
        {
            gemsToAdd = 5;
        }
		// Gems are granted before the null check on table.
		GameEconomy.instance.SET_GET_TOTAL_GEMS_OF_GAME = gemsToAdd;
        if (table != null)
        {
            table.showGems();
			table.showCoins ();
			// The highest reached level is stored only when this level is higher, so replaying an
			// earlier level never lowers it.
			if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < table.levelNumber)
            {
				GameEconomy.instance.setPreffrenceValue(GameConstants.levelNumber, table.levelNumber);
            }
            // Stores the next sub-level as unlocked for this level, only when it is further on.
            string subLevelsKey = GameConstants.levelNumber + GameConstants.subLevels + table.levelNumber.ToString();
            if (PlayerPrefs.GetInt(subLevelsKey, 0) < table.subLevelNumber + 1)
            {
                PlayerPrefs.SetInt(subLevelsKey, table.subLevelNumber + 1);
            }
        }
        SoundManager._instance.stopMusic();
        SoundManager._instance.levelCompleteSound(1);
        if (table != null)
        {
            levelText[0].text = "Level " + table.levelNumber.ToString() + " - " + (table.subLevelNumber + 1).ToString();
            // Stores the keys won for this level, overwriting any earlier value.
            PlayerPrefs.SetInt(GameConstants.keyGot + table.levelNumber.ToString(), table.targetLKeys);
        }
        levelCompleteDialogue.transform.parent.gameObject.SetActive(true);
        levelCompleteDialogue.SetActive(true);
        levelCompleteDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.3f).OnComplete(() =>
        {
            levelCompleteDialogue.transform.DOScale(new Vector3(1, 1, 1), 0.3f);
        });
        // countTotalCoins reveals the rewards one after another while the dialogue pops in.
        StartCoroutine(countTotalCoins());
        for (int i = 0; i < starsParticles.Length; i++)
        {
            starsParticles[i].gameObject.SetActive(true);
        }
        callAd();
    }

    public void levelFailed()
    {
		earnedCoinsOnLevelFail.text = table.currentCoins.ToString ();
        // One energy is taken on every failure.
        GameEconomy.instance.SUBTRACT_TOTAL_ENERGY_OF_GAME(1);
		// A sideTarget of 0 leaves the side target image as it is; other values pick a sprite by
		// index.
		if (table.sideTarget != 0) {
			sideTarget.sprite = sideTargetSprite [table.sideTarget];
			sideTarget.SetNativeSize ();
			sideTarget.enabled = true;
		}
		SoundManager._instance.stopMusic();
        SoundManager._instance.levelFailSound(1);
        if (table != null)
        {
            levelText[1].text = "Level " + table.levelNumber.ToString() + " - " + (table.subLevelNumber + 1).ToString();
            // currentTask picks both the sprite and which counter is shown against its target: 0
            // is coins, 1 dishes, 2 thumbs-up.
            targetImageOnLevelFail.sprite = targetImageSprite[table.currentTask];
            if (table.currentTask == 0)
            {
                targetTextForLevelFail[0].text = table.currentCoins.ToString();
                targetTextForLevelFail[1].text = "/" + table.targetLCoins;
            }
            else if (table.currentTask == 1)
            {
                targetTextForLevelFail[0].text = table.serveDishes.ToString();
                targetTextForLevelFail[1].text = "/" + table.targetLDishes;
            }
            else if (table.currentTask == 2)
            {
                targetTextForLevelFail[0].text = table.thumbsUp.ToString();
                targetTextForLevelFail[1].text = "/" + table.targetLThumbsUp;
            }
        }
        levelFailDialogue.transform.parent.gameObject.SetActive(true);
        levelFailDialogue.SetActive(true);
        levelFailDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.3f).OnComplete(() =>
        {
            levelFailDialogue.transform.DOScale(new Vector3(1, 1, 1), 0.3f).OnComplete(()=> {
                // Time freezes only after the pop finishes; the replay, home and next buttons set
                // the time scale back to 1.
                Time.timeScale = 0;
			});
        });
        if (table != null)
        {
            table.showGems();
            table.showCoins();
        }
        callAd();
    }

    /// <summary>
    /// Flashes random numbers below the coin total about every 0.1 seconds, roughly 20 times, then
    /// shows the real total. Gems, keys and combo coins are revealed after it in 0.2 second steps.
    /// </summary>
    IEnumerator countTotalCoins()
    {
        int coins = table.currentCoins;
        float counter = 1;
        combinationOfReward[0].SetActive(true);
        combinationOfReward[0].transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f);
        yield return new WaitForSeconds(0.2f);
        combinationOfReward[0].transform.DOScale(new Vector3(1, 1, 1), 0.2f);
        while (true)
        {
            SoundManager._instance.coinsCountSound(0.5f);
            // Random.Range with int arguments never returns the upper bound, so the flashed
            // numbers stay below the real total.
            int randomNumber = Random.Range(0, coins);
            totalCoinsText.text = randomNumber.ToString();
            counter -= 0.05f;
            if (counter <= 0)
            {
                break;
            }
            yield return new WaitForSeconds(0.1f);
        }
        totalCoinsText.text = coins.ToString();
        SoundManager._instance.coinsAddSound(1);
        combinationOfReward[1].SetActive(true);
        combinationOfReward[1].transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f);
        yield return new WaitForSeconds(0.2f);
        // The next buttons appear only partway through the reveal.
        for (int i = 0; i < nextButtons.Length; i++)
        {
            nextButtons[i].SetActive(true);
        }
        gemsText.text = gemsToAdd.ToString();
        combinationOfReward[1].transform.DOScale(new Vector3(1, 1, 1), 0.2f);
        yield return new WaitForSeconds(0.2f);
        SoundManager._instance.itemUnlockSound(1);
        combinationOfReward[2].SetActive(true);
        combinationOfReward[2].transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f);
        yield return new WaitForSeconds(0.2f);
        keyText.text = table.targetLKeys.ToString();
        combinationOfReward[2].transform.DOScale(new Vector3(1, 1, 1), 0.2f);
        yield return new WaitForSeconds(0.2f);
        SoundManager._instance.itemUnlockSound(1);
        combinationOfReward[3].SetActive(true);
        combinationOfReward[3].transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f);
        yield return new WaitForSeconds(0.2f);
        comboText.text = "+" + table.getComboCoins().ToString();
        combinationOfReward[3].transform.DOScale(new Vector3(1, 1, 1), 0.2f);
    }
    IEnumerator stopGame(int wait)
    {
        yield return new WaitForSeconds(wait);
        Time.timeScale = 0;
    }
    
    /// <summary>
    /// An interstitial shows on every third call: the counter runs 0, 1, 2 and at 2 resets to 0
    /// instead of incrementing.
    /// </summary>
    public void callAd()
    {
        // The counter is kept under its own key suffix, so this screen's ad cadence is separate.
        int adsCounter = PlayerPrefs.GetInt(GameConstants.adsCounter + "GameComplete");
        if (adsCounter == 2)
        {
            adsCounter = 0;
            ElneRexAds.Show_Interstatial();
        }
        else
        {
            adsCounter++;
        }
        PlayerPrefs.SetInt(GameConstants.adsCounter + "GameComplete", adsCounter);
    }

    public void clickOnReplay()
    {
        Time.timeScale = 1;
        commonThings("Replay Button Clicked From Game Complete");
        // These preferences tell the levels scene to reopen the target screen for the same level
        // and sub-level.
        PlayerPrefs.SetInt(GameConstants.shouldTargetScreenOn, 1);
        PlayerPrefs.SetInt(GameConstants.selectedLevelNumber, table.levelNumber);
        PlayerPrefs.SetInt(GameConstants.selectedSubLevelNumber, table.subLevelNumber);
        table.changeScene("Levels Upgrades");
    }
    public void clickOnHome()
    {
        Time.timeScale = 1;
        commonThings("Map Button Clicked From Game Complete");
        table.changeScene("Levels Upgrades");
    }
    public void clickOnNext()
    {
        Time.timeScale = 1;
        commonThings("Next Button Clicked From Game Complete");
        table.changeScene("Levels Upgrades");
    }

    public void commonThings(string text)
    {
        Time.timeScale = 1;
        SoundManager._instance.buttonSound(1);
    }

	/// <summary>
	/// Same flashing count-up as countTotalCoins, but only for the coin line and ending on the
	/// given reward.
	/// </summary>
	IEnumerator countRewardOfWatchVideo(int reward)
    {
        float counter = 1;
        combinationOfReward[0].transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f);
        yield return new WaitForSeconds(0.2f);
        combinationOfReward[0].transform.DOScale(new Vector3(1, 1, 1), 0.2f);
        while (true)
        {
            SoundManager._instance.coinsCountSound(0.5f);
            int randomNumber = Random.Range(0, reward); 
            totalCoinsText.text = randomNumber.ToString();
            counter -= 0.05f;
            if (counter <= 0)
            {
                break;
            }
            yield return new WaitForSeconds(0.1f);
        }
        totalCoinsText.text = reward.ToString();
        SoundManager._instance.coinsAddSound(1);
    }

    public void rewardOnRewardedVideo()
    {
        // The animation shows twice the level's coins, and the same amount is granted through the
        // coin setter.
        StartCoroutine(countRewardOfWatchVideo(2 * table.currentCoins));
		GameEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME = 2*table.currentCoins;
        table.showCoins();
        SoundManager._instance.coinsCountSound(1);
		// The second next button is hidden and the first moves to nextButtonPos.
		nextButtons[1].SetActive (false);
        nextButtons[0].transform.position = nextButtonPos.position;
    }
    public void openFacebookPage()
    {
        SoundManager._instance.buttonSound(1);
    }

}
