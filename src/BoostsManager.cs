using UnityEngine;

/// <summary>
/// Answers a boost tapped on the target screen that has no stock, or is still locked.
/// </summary>
public class BoostsManager : MonoBehaviour
{
    [Header("Managers")]
    public UpgradesAndLevelUI ui;

    /// <summary>
    /// The stock is reread first, since it may have been bought in the shop after the target
    /// screen opened. With stock, or on the boost's first try (free once), the boost is chosen;
    /// otherwise the shop opens to buy it with gems.
    /// </summary>
    public void clickOnBoosts(GameObject boostObject, bool isFirstTry)
    {
        Boosts boost = boostObject.GetComponent<Boosts>();
        boost.updateBoosts();
        if (boost.numberOfBoostsAvailable > 0 || isFirstTry)
        {
            boost.isFirstTry = false;
            boost.boostItem();
        }
        else
        {
            ui.openShopDialogue();
        }
    }

    /// <summary>
    /// Shows a locked boost's unlock text in the scene's info dialogue.
    /// </summary>
    public void showInformation(string information)
    {
        ui.infoDialogueText.text = information;
        ui.showDialogue(ui.infoDialogue);
    }
}
