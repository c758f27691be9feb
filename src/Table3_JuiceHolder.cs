/*
 * Juice holder that links each placed juice back to itself. It becomes enabled once the juicer's
 * upgrade level reaches its unlockNumber.
 */
using UnityEngine;

public class Table3_JuiceHolder : Table3_ReadyToServeItemHolder 
{
    #region PRIVATE_FUNCTIONS
    public override void placeItemOnPosition(GameObject item)
	{
		item.GetComponent<Table3_Juice>().readyToserveItemHolder = this;
		base.placeItemOnPosition(item);
	}

	public override void upgradeHolders()
	{
		if(GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3Juicer) >= unlockNumber)
		{
			base.upgradeHolders ();
		}
	}
    #endregion
}
