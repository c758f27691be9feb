/*
 * Item that can occupy a Stove, with cooked and burnt flags and sprite sets for each upgrade
 * level. Touch is switched through the inherited isClickable flag.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class CookingItem : Item
{
    [Header("Scripts")]
    public Stove occupiesStove;
    [Header("GameObjects")]
    public GameObject itemClone;
    [Header("UI Stuff")]
    public Sprite[] imagesTransforamtion;
    public Sprite[] Upgraded0mages;
    public Sprite[] Upgraded1Images;
    public Sprite []upgraded2Images;
    [Header("Other Variables")]
    public bool isCooked;
    public bool isBurnt;
    public bool HastutorialRun;
    public int unlockedNumber;
    void Start()
    {

    }

    public virtual void disableTouch()
    {
        isClickable = false;
    }
    public virtual void enaableTouch()
    {
        isClickable = true;
    }
    /// <summary>
    /// Does nothing when no stove is held. Otherwise it frees the stove, stops the Animation and
    /// clears the link, so a second call is a no-op.
    /// </summary>
    public virtual void doFreeStove()
    {
        if(occupiesStove !=null)
        {
            occupiesStove.doFreeStoves();
            GetComponent<Animation>().Stop();
            occupiesStove = null;
        }
    }
    
    void Update()
    {

    }
}
