/*
 * Base behaviour for an upgrade button in the shop. Subclasses fill in the price, stage and level
 * thresholds in updateStatusOfUpgrade and levelNumberForRecommendation. They then call
 * changeStatusOfUpgradeItem or lockUpgradeHandling to draw the button. Clicks go to
 * UpgradeItemsManager, which is also passed the item after every status refresh.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradeItems : MonoBehaviour
{
    [Header("Managers")]
    public UpgradeItemsManager upgradeItemsManager;

    [Header("UI Stuff")]
    public Sprite[] upgradeImages;
    public Sprite[] advantageImage;
    public Sprite[] quantityImage;
    public Sprite[] differentButtons;


    public Image finishUpgradeImage;
    public GameObject priceInfo;
    public Text coinsInfoText;
    [Header("Other Variables")]
    public Image boxImage;

    /// <summary>
    /// Level needed before each stage is recommended, indexed by unlockedNumber - 1 and filled in
    /// by levelNumberForRecommendation.
    /// </summary>
    public int[] levelNumbersForUpgrade;

    public int priceOfUpgrade;
    public int requiredGems;
    public int tableNumber;
    /// <summary>
    /// 1-based current stage, used to index upgradeImages and levelNumbersForUpgrade.
    /// </summary>
    public int unlockedNumber;

    public int quantityFrom;
    public int quantityTo;

    public int advantageFrom;
    public int advantageTo;

    public int effectFactor;

    public int unlockLevelNumber;

    public bool isUpgradedComplete;
    public bool isUnlocked;

    public bool isRecommendationAvailable;

    public string nameOfItem;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public virtual void updateStatusOfUpgrade()
    {
        
    }

    public virtual void levelNumberForRecommendation()
    {
        
    }

    /// <summary>
    /// Plays the button sound, then hands this object to the manager.
    /// </summary>
    public void clickOnUpgrade()
    {
        SoundManager._instance.buttonSound(1);
        upgradeItemsManager.clickOnItemForUpgrade(this.gameObject);
    }


    /// <summary>
    /// Locked look: the first button sprite, all price children hidden, and the item image turned
    /// off.
    /// </summary>
    public virtual void lockUpgradeHandling()
    {
        priceInfo.GetComponent<Image>().sprite = differentButtons[0];

        for (int i = 0; i < priceInfo.transform.childCount; i++)
        {
            priceInfo.transform.GetChild(i).gameObject.SetActive(false);
        }

        GetComponent<Image>().enabled = false;
        isUnlocked = false;
    }

    public virtual void upgradeClickedItem()
    {
    }


    /// <summary>
    /// The badge is the last child of the first child, and both branches keep the flag and the
    /// badge in step.
    /// </summary>
    public void recommendItem(bool shouldShow)
    {
        if (shouldShow)
        {
            isRecommendationAvailable = true;
            transform.GetChild(0).GetChild(transform.GetChild(0).childCount - 1).gameObject.SetActive(true);
        }
        else
        {
            isRecommendationAvailable = false;
            transform.GetChild(0).GetChild(transform.GetChild(0).childCount - 1).gameObject.SetActive(false);
        }
    }


    public virtual void changeStatusOfUpgradeItem(bool status)
    {
        // The thresholds are rebuilt first because the non-final branch below indexes into them.
        levelNumberForRecommendation();

        priceInfo.GetComponent<Image>().sprite = differentButtons[1];
        boxImage.gameObject.SetActive(false);

        for (int i = 0; i < priceInfo.transform.childCount; i++)
        {
            priceInfo.transform.GetChild(i).gameObject.SetActive(true);
        }

        GetComponent<Image>().enabled = true;
        GetComponent<Image>().sprite = upgradeImages[(unlockedNumber - 1)];

        // Final stage: hides the price and the badge, shows the finish image, and disables the
        // Button so it can't be clicked again.
        if (status)
        {
            recommendItem(false);
            priceInfo.SetActive(false);
            finishUpgradeImage.gameObject.SetActive(true);
            coinsInfoText.gameObject.SetActive(false);
            GetComponent<Button>().enabled = false;
            isUpgradedComplete = true;

        }
        else
        {
            // This only switches the badge on; for example, table 3 stage 2 at level 65 checks 65
            // >= 70 and leaves the badge as it was.
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) >= levelNumbersForUpgrade[unlockedNumber - 1])
            {
                recommendItem(true);
            }
            priceInfo.SetActive(true);
            finishUpgradeImage.gameObject.SetActive(false);
            coinsInfoText.gameObject.SetActive(true);
            coinsInfoText.text = priceOfUpgrade.ToString();
            isUpgradedComplete = false;
        }

        
        // Resizes to the new sprite, then passes this item to the manager.
        GetComponent<Image>().SetNativeSize();
        upgradeItemsManager.recommendOption(this);
        
    }
}
