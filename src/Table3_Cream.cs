/*
 * Applies the saved cream upgrade to the raw sprite and sets price and name; setPrice refreshes
 * the price alone.
 */
using UnityEngine;

public class Table3_Cream : Table3_PieAdon {

	public override void upgradeItems(){
		DoActiveItems ();
		int pieLevel = GameEconomy.instance.getPreffrenceValue (GameConstants.upgradeTable3PieMaker);
		upgradeNumber = GameEconomy.instance.getPreffrenceValue (GameConstants.upgradeTable3Cream);
		this.GetComponent<UnityEngine.UI.Image> ().sprite = itemUpgradeRaw [upgradeNumber];
		// The plated sprite is indexed by the pie maker's level, not the cream's own level.
		itemInPlateImage = itemUpgradeInPlate [pieLevel];
		priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_3_CREAM;
		nameOfItem = GameConstants.table3Cream;
	}
	public override void setPrice(){
		priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_3_CREAM;
	}
}
