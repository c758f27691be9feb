using UnityEngine;

/// <summary>
/// Holds the missions and achievements rows of the dialogue; it sits on that dialogue's object.
/// </summary>
public class AchievmentAndMissionManager : MonoBehaviour
{
    [Header("Managers")]
    public UpgradesAndLevelUI ui;

    [Header("Scripts")]
    public Achievment[] achievments;

    /// <summary>
    /// Called when the dialogue opens; every row rereads its counter and claim state.
    /// </summary>
    public void updateAchievments()
    {
        for (int i = 0; i < achievments.Length; i++)
        {
            achievments[i].updateAchievments();
        }
    }

    /// <summary>
    /// Claimed rows go to the end of the list, in array order; the rows must be siblings.
    /// </summary>
    public void pushDownCompletedAchiements()
    {
        for (int i = 0; i < achievments.Length; i++)
        {
            if (achievments[i].isClaimed)
            {
                achievments[i].transform.SetAsLastSibling();
            }
        }
    }

    /// <summary>
    /// After a claim the coins and gems on the bars show the new totals.
    /// </summary>
    public void showReward()
    {
        SoundManager._instance.coinsAddSound(1f);
        ui.showCoins();
        ui.showGems();
    }
}
