/*
 * Applies the saved green sauce upgrade level to the raw and plated sprites and sets the sauce's
 * price and name.
 */
using UnityEngine;

public class Table3_Green_Sauce : Table3_AdOns {
	public override void upgradeItems(){
		DoActiveItems ();
		upgradeNumber = GameEconomy.instance.getPreffrenceValue (GameConstants.upgradeTable3GreenSauce);
		itemInPlateImage = itemUpgradeInPlate [upgradeNumber];
		this.GetComponent<UnityEngine.UI.Image> ().sprite = itemUpgradeRaw [upgradeNumber];
		priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_3_GREEN_SAUCE;
		nameOfItem = GameConstants.table3GreenSauce;
	}  
}
