using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the map's Level nodes. At start every node plays its look for the highest completed
/// level, and a Replay from the level end reopens its target screen; a tapped node's answers (target screen, no job, low energy, locked) go to the UI.
/// </summary>
public class LevelManager : MonoBehaviour
{
    [Header("Managers")]
    public UpgradesAndLevelUI ui;

    [Header("Levels")]
    public Level[] levels;

    [Header("UI Stuff")]
    public ScrollRect scrollRect;

    /// <summary>
    /// Nodes run in array order (level 1 first): a completed node may count its key, and the
    /// nodes after it read the new key count to decide whether they are open.
    /// </summary>
    void Start()
    {
        int levelValue = GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber);
        for (int i = 0; i < levels.Length; i++)
        {
            levels[i].playAnimations(levelValue);
        }

        // Replay at the level end asks for the same sub-level's target screen (saved counted from 0).
        if (PlayerPrefs.GetInt(GameConstants.shouldTargetScreenOn) == 1)
        {
            PlayerPrefs.SetInt(GameConstants.shouldTargetScreenOn, 0);
            if (GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME > 0)
            {
                GameEconomy.instance.initializeData(PlayerPrefs.GetInt(GameConstants.selectedLevelNumber), PlayerPrefs.GetInt(GameConstants.selectedSubLevelNumber) + 1);
                showTargetScreen();
            }
            else
            {
                showEnergyLowMsg();
            }
        }
    }

    /// <summary>
    /// Called by every open or completed node, in order, so the map ends on the newest open one.
    /// </summary>
    public void changeScrollValue(Level level)
    {
        scrollRect.verticalNormalizedPosition = level.valueOfScroll;
    }

    public void showTargetScreen()
    {
        ui.showTargetScreen();
    }

    public void showNoJobAvailableDialogue()
    {
        ui.showNoJobAvailableDialogue();
    }

    public void showEnergyLowMsg()
    {
        ui.showEnergyLowMsg();
    }

    public void ShowWhyLevelCantOpen(int requiredKeys, bool isLevel)
    {
        ui.ShowWhyLevelCantOpen(requiredKeys, isLevel);
    }
}
