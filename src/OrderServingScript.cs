/*
 * Base component for clickable serving items. It holds a product id, a list of order names, a
 * running price and status flags that subclasses read and write, and leaves the click, serve, id
 * lookup and double-tap hooks empty for them to override. Unlock state is read from PlayerPrefs in
 * DoActiveItems, and a half-second coroutine clears the double-tap counter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class OrderServingScript : MonoBehaviour, IPointerClickHandler
{
    public string idOfProduct;
    public List<string> orderNames = new List<string>();
    public GameObject unlockParticles;
    public int priceOfServingItem;
    public bool isDrink;
    public bool isServed;
    public bool isSentToCustomer;
    public bool isClickable;
    public bool byDefaultUnlock;
    public bool isAutoServeOn;
    public int doubleTap;
    public Coroutine doubleTapCorouitne;
    public Coroutine autoServeCoroutine;

    public virtual void DoActiveItems()
    {
        // The item counts as unlocked when the saved flag keyed by its object name is 1 or
        // byDefaultUnlock is set; otherwise it is hidden.
        if (PlayerPrefs.GetInt(GameConstants.unlockItemsStatus + name, 0) == 1 || byDefaultUnlock)
        {
            // A second key with the "Particles" suffix is set to 1 at once, so the unlock
            // particles and sound play only the first time the item shows as unlocked, not on
            // later calls.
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

    public int PRICE_OF_SERVING_ITEM
    {
        get { return priceOfServingItem; }
        set { priceOfServingItem = value; }
    }

    public virtual void resetProductID()
    {
        idOfProduct = string.Empty;
    }

    public virtual void onServingAction() { }


    public virtual void OnPointerClick(PointerEventData eventData) { }

    private void Start()
    {
    }

    public virtual void autoServePowerUpisActive()
    {
        isAutoServeOn = true;
        isClickable = false;
    }

    public virtual void findId() { }

    public virtual void increaseDoubleTapCounter() { }

    /// <summary>
    /// Stops the pending reset so doubleTap keeps its count; the field itself is left holding the
    /// stopped coroutine.
    /// </summary>
    public void stopDoubleTapCoroutine()
    {
        if (doubleTapCorouitne != null)
        {
            StopCoroutine(doubleTapCorouitne);
        }
    }

    /// <summary>
    /// Meant to run through StartCoroutine after a tap: 0.5 s later it zeroes doubleTap, so the
    /// counter only builds up within that window unless stopDoubleTapCoroutine cancels it first.
    /// </summary>
    public IEnumerator startDoubleTapCoroutine()
    {
        yield return new WaitForSeconds(.5f);
        doubleTap = 0;
    }
}
