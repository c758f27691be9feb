/*
 * Shows one achievement or mission row: its name, description, a progress count read from
 * PlayerPrefs against a target, a fill bar, and a claim button. The button appears only when
 * progress has reached the target and no claim is recorded. Claiming writes a persistent flag,
 * grants the coin and gem rewards, and then re-runs the refresh so the row shows the claimed
 * state. Every refresh also asks the manager to reorder completed entries.
 */
using UnityEngine;
using UnityEngine.UI;

public class Achievment : MonoBehaviour
{
    [Header("Manager")]
    public AchievmentAndMissionManager achievmentAnMissionManager;
    [Header("GameObjects")]
    public GameObject claimButton;
    [Header("UI Elements")]
    public Text nameOfAcievmentOrMission;
    public Text discription, statusText;
    public Text[] gemsAndCoindReward;
    public Image filler;
    [Header("Other Varialbles")]
    public string[] nameAndDiscription;
    public bool isClaimed;
    public int gemsReward, coinsReward;
    public float currentStatus, total;
    /// <summary>
    /// Both the claim flag and the progress count are keyed by nameAndDiscription[0], so that entry
    /// must be unique per row. isClaimed is only ever set to true here, never back to false.
    /// </summary>
    public void updateAchievments()
    {
        if (PlayerPrefs.GetString("Claimed_"+nameAndDiscription[0]).Equals("True"))
        {
            isClaimed = true;
            claimButton.SetActive(false);
        }
        nameOfAcievmentOrMission.text = nameAndDiscription[0];
        discription.text = nameAndDiscription[1];
        currentStatus = PlayerPrefs.GetInt(nameAndDiscription[0]);
        if (!isClaimed)
        {
            gemsAndCoindReward[0].text = gemsReward.ToString();
            gemsAndCoindReward[1].text = coinsReward.ToString();
        }
        if (currentStatus < total)
        {
            claimButton.SetActive(false);
            statusText.text = currentStatus.ToString()+"/"+total.ToString();
        }
        else
        {
            if(!isClaimed)
            {
                claimButton.SetActive(true);
            }
            statusText.text = total.ToString()+"/"+total.ToString();
        }
        // For example, 3 of 10 gives a fill of 0.3.
        filler.fillAmount = currentStatus / total;
        achievmentAnMissionManager.pushDownCompletedAchiements();
    }
    public void clickOnClaimButton()
    {
        SoundManager._instance.buttonSound(1f);
        claimButton.SetActive(false);
        PlayerPrefs.SetString("Claimed_" + nameAndDiscription[0],"True");
        // These setters add the reward amount to the stored totals.
        GameEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME = coinsReward;
        GameEconomy.instance.SET_GET_TOTAL_GEMS_OF_GAME = gemsReward;
        achievmentAnMissionManager.showReward();
        // Refreshing after the flag is saved sets isClaimed, so the reward texts are no longer
        // rewritten.
        updateAchievments();
    }
}
