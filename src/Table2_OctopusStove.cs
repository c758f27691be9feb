using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Table2_OctopusStove : Table2_Stove
{
    /// <summary>
    /// Unlocks the same way as the lobster stove but has no pan to show.
    /// </summary>
    public override void upgradeItems()
    {
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable2OctopusStoves) >= unlockedNumber)
        {
            isLocked = false;
            isFree = true;
            lockOfStove.SetActive(false);
        }
        // Level 21 is the tutorial level, and on it octopus does not burn.
        if (stoveManager.table.levelNumber == 21)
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
        if (GameEconomy.instance.levelNumber == 21)
        {
            Tutorial.instance.sendIDForTutorial("T2_A1");
        }
        else if (GameEconomy.instance.levelNumber == 23)
        {
            Tutorial.instance.sendIDForTutorial("T2_A2");
        }
        else if (GameEconomy.instance.levelNumber == 25)
        {
            Tutorial.instance.sendIDForTutorial("T2_A3");
        }
    }
    public override void setTimes()
    {
        if (isInstantCook)
        {
            timeOfStoveForCook = 0;
        }
        else
        {

            timeOfStoveForCook = GameEconomy.instance.TIMER_OF_COOKING_TABLE_2_OCTOPUS_STOVE;
        }
        timeOfStoveForBurn = GameEconomy.instance.TIMER_OF_BURNING_TABLE_2_OCTOPUS_STOVE;
    }
}
