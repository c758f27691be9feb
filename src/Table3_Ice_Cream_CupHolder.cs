/*
 * Cup holder on the third table. It records the ice cream placed in it, links the item back to
 * this holder, gives it the base ice-cream price and sends a tutorial id on certain levels.
 */
using UnityEngine;

public class Table3_Ice_Cream_CupHolder : Table3_ReadyToServeItemHolder
{
	#region VARIABLES
	public GameObject itemInHolder;
	#endregion
	#region PRIVATE_FUNCTIONS

	public override void placeItemOnPosition(GameObject item)
	{
		itemInHolder = item;
		item.GetComponent<Table3_Ice_Cream>().readyToserveItemHolder = this;
		item.GetComponent<Table3_Ice_Cream>().PRICE_OF_SERVING_ITEM = GameEconomy.instance.PRICE_OF_TABLE_3_ICE_CREAM;
		base.placeItemOnPosition(item);
        if(GameEconomy.instance.levelNumber == 46)
        {
            Tutorial.instance.sendIDForTutorial("T3_C1_Click");
        }
        else if (GameEconomy.instance.levelNumber == 51)
        {
            Tutorial.instance.sendIDForTutorial("T3_C2");
        }
        else if (GameEconomy.instance.levelNumber == 59)
        {
            Tutorial.instance.sendIDForTutorial("T3_C3");
        }
        else if (GameEconomy.instance.levelNumber == 65)
        {
            Tutorial.instance.sendIDForTutorial("T3_C4");
        }
    }

	public override void upgradeHolders()
	{
		// The holder is enabled only once the maker's upgrade level reaches unlockNumber, so level
		// 1 with unlockNumber 2 leaves it unchanged.
		if(GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3IceCreamMaker) >= unlockNumber)
		{
			base.upgradeHolders();
		}
	}

	#endregion
}
