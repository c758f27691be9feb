/*
 * Cake holder. Each placed item gets a link back to this holder before the base placement runs,
 * and the base upgrade applies only once the stored cake-maker upgrade level reaches unlockNumber.
 */
using UnityEngine.UI;
using PathologicalGames;
using DG.Tweening;
using GameAnalyticsSDK;
using UnityEngine;

public class Tabl1_CakeHolder : Table1_ReadyToServeItemHolder
{
    public override void placeItemOnPosition(GameObject item)
    {
        item.GetComponent<Table1_Cake>().readyToserveItemHolder = this;
        base.placeItemOnPosition(item);
        // The tutorial ID is sent after every placement, not just the first.
        Tutorial.instance.sendIDForTutorial("T1_C1_Click");



    }
    public override void upgradeHolders()
    {

        if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1CakeMaker) >= unlockNumber)
        {
            base.upgradeHolders();
        }

    }

}
