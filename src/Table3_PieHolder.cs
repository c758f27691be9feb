/*
 * Pie holder on the third table. It records and links the placed pie, sets the pie's base price
 * and sends a tutorial id on certain levels.
 */
using UnityEngine;
using UnityEngine.UI;

public class Table3_PieHolder : Table3_ReadyToServeItemHolder 
{
	#region VARIABLES
	public GameObject itemInHolder;
	#endregion
    #region PRIVATE_FUNCTIONS

	public override void placeItemOnPosition(GameObject item)
	{
		itemInHolder = item;
		item.GetComponent<Table3_Pie>().readyToserveItemHolder = this;
		item.GetComponent<Table3_Pie>().PRICE_OF_SERVING_ITEM = GameEconomy.instance.PRICE_OF_TABLE_3_PIE;
		base.placeItemOnPosition(item);
        if(GameEconomy.instance.levelNumber == 45)
        {
            Tutorial.instance.sendIDForTutorial("T3_D1_Click");
        }
        else if (GameEconomy.instance.levelNumber == 49)
        {
            Tutorial.instance.sendIDForTutorial("T3_D2");
        }
        else if (GameEconomy.instance.levelNumber == 57)
        {
            Tutorial.instance.sendIDForTutorial("T3_D3");
        }
        else if (GameEconomy.instance.levelNumber == 61)
        {
            Tutorial.instance.sendIDForTutorial("T3_D4");
        }
    }

	public override void upgradeHolders()
	{
		// Two conditions must both hold: the pie maker's upgrade level reaches unlockNumber, and
		// the stored level is at least 44. Only then is the holder image enabled. At level 43, for
		// example, the image is not enabled here whatever the upgrade.
		if(GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3PieMaker) >= unlockNumber && GameEconomy.instance.getPreffrenceValue (GameConstants.levelNumber) >= 44)
		{
			GetComponent<Image>().enabled = true;
			base.upgradeHolders();
		}
	}
    #endregion
}
