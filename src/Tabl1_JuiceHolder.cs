/*
 * Juice holder. Each placed item gets a link back to this holder before the base placement, and
 * the holder is upgraded only once the stored juicer upgrade level reaches unlockNumber.
 */
using UnityEngine.UI;
using PathologicalGames;
using DG.Tweening;
using GameAnalyticsSDK;
using UnityEngine;

public class Tabl1_JuiceHolder : Table1_ReadyToServeItemHolder
{
    public override void placeItemOnPosition(GameObject item)
    {
        item.GetComponent<Table1_Juice>().readyToserveItemHolder = this;
        base.placeItemOnPosition(item);

    }
    public override void upgradeHolders()
    {
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1JuicerMachine) >= unlockNumber)
        {
            // The holder's Image is enabled only in this branch, so it stays hidden until the
            // juicer level reaches unlockNumber.
            GetComponent<Image>().enabled = true;
            base.upgradeHolders();
        }
    }
}
