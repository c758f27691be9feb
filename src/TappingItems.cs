/*
 * Shows or hides a tappable item from a saved unlock flag, playing particles and a sound the first
 * time it is shown. Clicks arrive through the pointer interface but do nothing here.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.EventSystems;

public class TappingItems : MonoBehaviour, IPointerClickHandler
{

    [Header("Other Variables")]
    public int priceOfItem;
    public string nameOfItem;
    public bool isClickable,byDefaultUnlock;
    public GameObject unlockParticles;
    // Use this for initialization
    void Start()
    {

    }

    public virtual void DoActiveItems()
    {
        // The item is shown if the flag saved under its object name is 1, or if it is unlocked by
        // default.
        if(PlayerPrefs.GetInt(GameConstants.unlockItemsStatus+this.name,0) == 1 || byDefaultUnlock)
        {
            // A second flag with "Particles" added to the key makes the effect play only once per
            // item across sessions.
            if(PlayerPrefs.GetInt(GameConstants.unlockItemsStatus + this.name + "Particles", 0) == 0)
            {
                PlayerPrefs.SetInt(GameConstants.unlockItemsStatus + this.name + "Particles", 1);
                unlockParticles.SetActive(true);
                SoundManager._instance.upgradeItemSound(1f);
            }
            this.gameObject.SetActive(true);
        }
        else
        {
            this.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Empty, but virtual so subclasses can handle taps.
    /// </summary>
    public virtual void OnPointerClick(PointerEventData eventData)
    {
    }
}
