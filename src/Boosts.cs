/*
 * Base for the boost buttons. Subclasses override the click, boost, unboost and refresh methods
 * with their own stored-count and preference keys. The shared helpers toggle isBuy and swap child
 * 0 (active visual) with child 1 (idle visual).
 */
using UnityEngine.UI;
using PathologicalGames;
using DG.Tweening;
using GameAnalyticsSDK;
using UnityEngine;

public class Boosts : MonoBehaviour
{
    [Header("Manager")]
    public BoostsManager boostsManager;


    [Header("UI")]
    public GameObject Recomended;
    public Sprite changeImage;
    public Text textForNumberOfBoosts;

    [Header("Other Variable")]
    public int priceOfBoost;
    public int boostNumber;

    public int numberOfBoostsAvailable;

    public bool unlocked;
    public bool isBuy;
    public bool isFirstTry;

    public string textForStatemt;
    public string unlockReqString;

    /// <summary>
    /// Level identifiers compared as exact strings against the value passed to
    /// showRecomendIfNeeded.
    /// </summary>
    public string[] recomendedLevels;
    // Use this for initialization
    void Start()
    {

    }


    public virtual void clickOnBoost()
    {

    }

  

    public virtual void boostItem()
    {

    }
    public virtual void unBoostItem()
    {
    }

    public virtual void updateBoosts()
    {

    }   
    /// <summary>
    /// Hides the badge first, then shows it on the first exact match; an empty array leaves it
    /// hidden. Example: ["5","12"] with "12" shows it, while "12 " does not.
    /// </summary>
    public void showRecomendIfNeeded(string levelNumber)
    {
        Recomended.SetActive(false);
        for (int i = 0; i < recomendedLevels.Length; i++)
        {
            if (recomendedLevels[i].Equals(levelNumber))
            {
                Recomended.SetActive(true);
                break;
            }
        }
    }


    /// <summary>
    /// Setting isBuy makes the subclass's next click turn the boost off instead of on.
    /// </summary>
    public void boostItemCommon()
    {
        
        isBuy = true;
        transform.GetChild(0).gameObject.SetActive(true);
        transform.GetChild(1).gameObject.SetActive(false);

    }
    /// <summary>
    /// Refreshes the label from numberOfBoostsAvailable and shows "0" when empty, unlike Start,
    /// which shows "+".
    /// </summary>
    public void unBoostItemCommon()
    {
        isBuy = false;
        textForNumberOfBoosts.text = numberOfBoostsAvailable.ToString();
        transform.GetChild(0).gameObject.SetActive(false);
        transform.GetChild(1).gameObject.SetActive(true);

    }
}
