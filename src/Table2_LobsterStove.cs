using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Table2_LobsterStove : Table2_Stove
{
    public GameObject pan;
    /// <summary>
    /// A stove is unlocked when the saved stove count reaches its unlockedNumber; a stove that is
    /// already unlocked is not locked again.
    /// </summary>
    public override void upgradeItems()
    {
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable2LobsterStoves) >= unlockedNumber)
        {
            isLocked = false;
            isFree = true;
            pan.SetActive(true);
            lockOfStove.SetActive(false);
        }
        // On level 21 the tutorial flag turns off burning after cooking.
        if(stoveManager.table.levelNumber == 21)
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

    /// <summary>
    /// Each hint id is sent only on its own level; on any other level no hint is sent.
    /// </summary>
    public override void playTutorial()
    {
        if(GameEconomy.instance.levelNumber == 21)
        {
            Tutorial.instance.sendIDForTutorial("T2_B1");
        }
        else if(GameEconomy.instance.levelNumber == 24)
        {
            Tutorial.instance.sendIDForTutorial("T2_B2");
        }
        else if (GameEconomy.instance.levelNumber == 27)
        {
            Tutorial.instance.sendIDForTutorial("T2_B3");
        }
    }
    public override void setTimes()
    {
        // With instant cook the cook time is zero, so the fade tweens finish at once; the burn
        // time stays normal.
        if (isInstantCook)
        {
            timeOfStoveForCook = 0;
        }
        else
        {

            timeOfStoveForCook = GameEconomy.instance.TIMER_OF_COOKING_TABLE_2_LOBSTER_STOVE;
        }
        timeOfStoveForBurn = GameEconomy.instance.TIMER_OF_BURNING_TABLE_2_LOBSTER_STOVE;
    }
    
}
