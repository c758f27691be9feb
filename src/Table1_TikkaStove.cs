/*
 * Specializes the table-one stove for tikka, while the base getItem drives the cook and burn
 * cycle. This class supplies the unlock check, the tutorial-level flag, the per-level tutorial IDs
 * and the cook and burn durations. The base class calls setTimes at the start of getItem and
 * playTutorial when cooking finishes.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Table1_TikkaStove : Table1_Stove
{
    private void Start()
    {
    }

    public override void upgradeItems()
    {
        // The stove unlocks when the stored tikka-stove count is at least unlockedNumber; it then
        // becomes free and its lock is hidden. A locked stove keeps its previous isFree value.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable1TikkaStoves) >=
            unlockedNumber)
        {
            isLocked = false;
            isFree = true;
            lockOfStove.SetActive(false);
        }


        // Level 1 of the manager's table counts as a tutorial level, and that turns off the burn
        // countdown in the base getItem.
        if (stoveManager.table.levelNumber == 1)
        {
            isTutorialLevel = true;
        }
        else
        {
            isTutorialLevel = false;
        }
    }

    public override void getItem(GameObject item)
    {
        base.getItem(item);
    }


    public override void playTutorial()
    {
        // Only levels 1, 4 and 7 send a tutorial ID when cooking ends. This check reads
        // GameEconomy's level number, not the table level used in upgradeItems.
        if (GameEconomy.instance.levelNumber == 1)
        {
            Tutorial.instance.sendIDForTutorial("T1_B1");
        }
        else if (GameEconomy.instance.levelNumber == 4)
        {
            Tutorial.instance.sendIDForTutorial("T1_B2");
        }
        else if (GameEconomy.instance.levelNumber == 7)
        {
            Tutorial.instance.sendIDForTutorial("T1_B3");
        }
    }

    public override void setTimes()
    {
        // Instant cook sets the cook time to 0 so the fade finishes at once. The burn time is set
        // the same way in both cases.
        if (isInstantCook)
        {
            timeOfStoveForCook = 0;
        }
        else
        {
            timeOfStoveForCook = GameEconomy.instance.TIMER_OF_COOKING_TABLE_1_TIKKA_STOVE;
        }

        timeOfStoveForBurn = GameEconomy.instance.TIMER_OF_BURNING_TABLE_1_TIKKA_STOVE;
    }
}
