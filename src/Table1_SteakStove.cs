/*
 * A table-1 steak stove. It unlocks from the saved stove count, marks level 1 of its table as the
 * tutorial level and picks a tutorial id for levels 1, 3 and 5. It sets its cook and burn times
 * from the economy's patty-stove timers.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
public class Table1_SteakStove : Table1_Stove
{
    void Start()
    {
    }
    public override void upgradeItems()
    {
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable1SteakStoves) >= unlockedNumber)
        {
            isLocked = false;
            isFree = true;
            lockOfStove.SetActive(false);
        }
        // Tutorial mode follows the table's own levelNumber, while playTutorial reads the
        // economy's levelNumber.
        if (stoveManager.table.levelNumber == 1)
        {
            isTutorialLevel = true;
        }
        else
        {
            isTutorialLevel = false;
        }
    }
    public override void playTutorial()
    {
        if (GameEconomy.instance.levelNumber == 1)
        {
            Tutorial.instance.sendIDForTutorial("T1_A1");
        }
        else if (GameEconomy.instance.levelNumber == 3)
        {
            Tutorial.instance.sendIDForTutorial("T1_A2");
        }
        else if (GameEconomy.instance.levelNumber == 5)
        {
            Tutorial.instance.sendIDForTutorial("T1_A3");
        }
    }
    public override void getItem(GameObject item)
    {
        base.getItem(item);
    }
    public override void setTimes()
    {
        if (isInstantCook)
        {
            // Instant cooking zeroes only the cook time; the burn time keeps its normal value.
            timeOfStoveForCook = 0f;
        }
        else
        {
            timeOfStoveForCook = GameEconomy.instance.TIMER_OF_COOKING_TABLE_1_PATTY_STOVE;
        }
        timeOfStoveForBurn = GameEconomy.instance.TIMER_OF_BURNING_TABLE_1_PATTY_STOVE;
    }
}
