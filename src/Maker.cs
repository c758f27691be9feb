/*
 * Base for clickable makers, with lock, timing and copy settings and empty virtual hooks for
 * making, upgrading and clicks. DoActiveItems shows or hides the maker based on an unlock flag
 * stored under its GameObject name.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Maker : MonoBehaviour, IPointerClickHandler
{
    [Header("Managers")]
    public MakerManager makerManager;
    [Header("GameObjects")]
    public ReadyToServeItems readyToServeItem;
    public GameObject timer, unlockParticles;
    public Sprite[] upgradeImage;
    [Header("Other Variables")]
    public bool isWorking;
    public bool isClickable;
    public bool isLocked;
    public bool instantMaking, byDefaultUnlock;
    public int copiesToMake;
    public int unlockNumber;
    public int timeToMake;

    public virtual void startMaker()
    {
    }
    public virtual void upgradeItem()
    {
    }
    public virtual void OnPointerClick(PointerEventData eventData)
    {
    }

	/// <summary>
	/// Shows the maker when it is unlocked or unlocked by default. The unlock particles and sound
	/// play only the first time, because a second flag under the name plus "Particles" is stored.
	/// Makers that share a GameObject name share both flags.
	/// </summary>
	public virtual void DoActiveItems()
    {
        if (PlayerPrefs.GetInt(GameConstants.unlockItemsStatus + name, 0) == 1 || byDefaultUnlock)
        {
            if (PlayerPrefs.GetInt(GameConstants.unlockItemsStatus + name + "Particles", 0) == 0)
            {
                PlayerPrefs.SetInt(GameConstants.unlockItemsStatus + name + "Particles", 1);
                unlockParticles.SetActive(true);
                SoundManager._instance.upgradeItemSound(1);
            }
            gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }
}
