/*
 * Base for a stove slot. It holds the cooking item, timer, smoke and lock objects plus the cook
 * and burn times, and leaves item handling, timing, upgrades and the tutorial to overrides.
 * DoActiveItems uses the same saved unlock flags as the serving items, keyed by object name.
 * doFreeStoves kills the tweens on the timer and the item, so their completion callbacks never
 * fire after the stove is freed, then resets the timer and clears the item reference.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Stove : MonoBehaviour
{
    [Header("GameObjects")]
    public GameObject itemOnStove;

    public GameObject timer;
    public GameObject lockOfStove;
    public GameObject[] smoke;
    public GameObject unlockParticles;

    [Header("Tranforms")]
    public Transform positionOfItem;

    [Header("UI")]
    public Sprite[] counterImages;

    public Sprite[] counterChildImages;

    [Header("Other Variables")]
    public bool isLocked;

    public bool byDefaultUnlock;
    public bool hasDoneCook;
    public bool isFree;
    public bool noBurnMode;
    public bool isInstantCook;
    public bool isTutorialLevel;
    public int unlockedNumber;
    public float timeOfStoveForCook;
    public float timeOfStoveForBurn;
    public float scaleOfItem;

    private void Start()
    {
    }

    public virtual void getItem(GameObject item) { }

    public virtual void disableSmoke()
    {
        for (int smokeNumber = 0; smokeNumber < smoke.Length; smokeNumber++)
        {
            smoke[smokeNumber].SetActive(false);
        }
    }

    public virtual void setTimes() { }

    public virtual void upgradeItems() { }

    public virtual void playTutorial() { }

    public virtual void DoActiveItems()
    {
        // The key is the shared unlock prefix plus the object name, so any object of another class
        // with the same name reads the same flag. The "Particles" key makes the particles and
        // sound play once.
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

    public virtual void foodBurnt()
    {
        // Records a burn on the achievement handler; overrides can add their own handling on top.
        AchievmentAndMissionHandler.instance.FOOD_ON_FIRE = 1;
    }

    public virtual void doFreeStoves()
    {
        isFree = true;
        hasDoneCook = false;
        // Kill without completing skips OnComplete callbacks, so a cook or burn step still running
        // on the timer or its fill image does not fire on a stove that is now free.
        DOTween.Kill(timer.transform.GetChild(0).GetComponent<Image>());
        DOTween.Kill(timer.transform);
        timer.SetActive(false);
        disableSmoke();
        // The scale is set back to 0.7 after the kills because a killed scale tween leaves the
        // timer wherever it stopped.
        timer.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
        if (itemOnStove != null)
        {
            DOTween.Kill(itemOnStove.transform);
            DOTween.Kill(itemOnStove.GetComponent<Image>());
            // Only the item's first child has its tweens killed.
            if (itemOnStove.transform.childCount > 0)
            {
                DOTween.Kill(itemOnStove.transform.GetChild(0));
                DOTween.Kill(itemOnStove.transform.GetChild(0).GetComponent<Image>());
            }
            // Only the reference is dropped; the item object itself is left alone here.
            itemOnStove = null;
        }
    }
}
