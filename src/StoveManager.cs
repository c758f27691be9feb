/*
 * Sends a food item to a cooking station of the matching kind and applies power-ups, upgrades and
 * resets to every stove in its array. placeItemOnStove pairs item and stove by component type and
 * hands the item to the first free, unlocked match with a tap sound; if none is available, it
 * destroys the item. itemIsBurnt passes a number on to the table.
 */
using UnityEngine;

public class StoveManager : MonoBehaviour
{
    [Header("Managers")]
    public Table table;
    [Header("Scripts")]
    public Stove[] stoves;

    /// <summary>
    /// Stoves are checked in array order, so the earliest suitable one wins. With two steak stoves
    /// where the first is busy, the second receives the item. A stove whose type matches but is
    /// busy or locked ends the else-if chain for that stove only, and the loop moves on. An item
    /// with none of the four food components never matches and is destroyed.
    /// </summary>
    public virtual void placeItemOnStove(GameObject item)
    {
        for (int i = 0; i < stoves.Length; i++)
        {
            if (stoves[i].GetComponent<Table1_SteakStove>()!=null &&  item.GetComponent<Table1_Steak>() != null)
            {
                if (stoves[i].isFree && !stoves[i].isLocked)
                {
                    SoundManager._instance.itemTapSound(1f);
                    stoves[i].getItem(item);
                    return;
                }
            }
            else if(stoves[i].GetComponent<Table1_TikkaStove>() != null && item.GetComponent<Table1_Tikka>() != null)
            {
                if (stoves[i].isFree && !stoves[i].isLocked)
                {
                    SoundManager._instance.itemTapSound(1f);
                    stoves[i].getItem(item);
                    return;
                }
            }
            else if (stoves[i].GetComponent<Table2_OctopusStove >() != null && item.GetComponent<Table2_Octopus>() != null)
            {
                if (stoves[i].isFree && !stoves[i].isLocked)
                {
                    SoundManager._instance.itemTapSound(1f);
                    stoves[i].getItem(item);
                    return;
                }
            }
            else if (stoves[i].GetComponent<Table2_LobsterStove>() != null && item.GetComponent<Table2_Lobster>() != null)
            {
                if (stoves[i].isFree && !stoves[i].isLocked)
                {
                    SoundManager._instance.itemTapSound(1f);
                    stoves[i].getItem(item);
                    return;
                }
            }
        }
        // Reached only when no stove took the item, so callers must not use the item after this
        // method returns.
        Destroy(item);
    }
    /// <summary>
    /// Turns on no-burn mode for every stove. Nothing in this class turns it off again.
    /// </summary>
    public virtual void noBurntPowerUp()
    {
        for (int i = 0; i < stoves.Length; i++)
        {
            stoves[i].noBurnMode = true;
        }
    }
    /// <summary>
    /// Sets instant cooking on every stove. Like noBurntPowerUp, it is never cleared here.
    /// </summary>
    public virtual void activeInstantCooking()
    {
        for (int i = 0; i < stoves.Length; i++)
        {
            stoves[i].isInstantCook = true;
        }
    }
    public virtual void upgradeStoves()
    {
        for (int i = 0; i < stoves.Length; i++)
        {
            stoves[i].upgradeItems();
        }
    }
    /// <summary>
    /// number is passed to the table unchanged; this manager does not check it.
    /// </summary>
    public virtual void itemIsBurnt(int number)
    {
        table.setSideTargetStatus(number);
    }
    /// <summary>
    /// Each stove frees itself. This manager keeps no state of its own to reset.
    /// </summary>
    public virtual void doFreeStoves()
    {
        for (int i = 0; i < stoves.Length; i++)
        {
            stoves[i].doFreeStoves();
        }
    }

    void Start()
    {

    }
}
