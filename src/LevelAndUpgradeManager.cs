using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Go-between of the level scene: the UI asks it about upgrades, boosts, energy and scene loads,
/// and the upgrade items send their taps through it to the UI.
/// </summary>
public class LevelAndUpgradeManager : MonoBehaviour
{
    [Header("Managers")]
    public UpgradesAndLevelUI ui;
    public UpgradeItemsManager upgradeItemsManager;
    public EnergyHandler energyHandler;

    [Header("Scripts")]
    public Boosts[] boosts;

    /// <summary>
    /// The bar shows the saved coins, gems and keys when the map opens.
    /// </summary>
    void Start()
    {
        ui.showCoins();
        ui.showGems();
        ui.updateKeys();
    }

    /// <summary>
    /// Comes from UpgradeItemsManager; the UI opens the upgrade dialogue for the item.
    /// </summary>
    public void clickOnItemForUpgrade(GameObject upgradedItem)
    {
        ui.clickOnItemForUpgrade(upgradedItem);
    }

    public bool checkIsAllItemsUpgraded()
    {
        return upgradeItemsManager.checkIsAllItemsUpgraded();
    }

    public bool isAnyRecomendationAvailabe()
    {
        return upgradeItemsManager.isAnyRecomendationAvailabe();
    }

    public void upgradeAllITemStatus()
    {
        upgradeItemsManager.upgradeAllITemStatus();
    }

    /// <summary>
    /// Rereads every boost's stock before the target screen shows.
    /// </summary>
    public void updateBoosts()
    {
        for (int i = 0; i < boosts.Length; i++)
        {
            boosts[i].updateBoosts();
        }
    }

    /// <summary>
    /// levelNumber reads "level-subLevel", e.g. "3-2"; each boost shows its badge if it lists it.
    /// </summary>
    public void showRecomendBoost(string levelNumber)
    {
        for (int i = 0; i < boosts.Length; i++)
        {
            boosts[i].showRecomendIfNeeded(levelNumber);
        }
    }

    /// <summary>
    /// Scene by build index: 0 the main menu, gpNumber + 2 a restaurant.
    /// </summary>
    public void loadScene(int sceneNumber)
    {
        SceneManager.LoadSceneAsync(sceneNumber);
    }
}
