using UnityEngine;

/// <summary>
/// Applies the saved pie mango upgrade level to the raw and plated sprites and sets the add-on's
/// price and name; setPrice refreshes only the price.
/// </summary>
public class Table3_PieMango : Table3_PieAdon {
	
	public override void upgradeItems(){
		DoActiveItems ();
		upgradeNumber = GameEconomy.instance.getPreffrenceValue (GameConstants.upgradeTable3PieMango);
		this.GetComponent<UnityEngine.UI.Image> ().sprite = itemUpgradeRaw [upgradeNumber];
		itemInPlateImage = itemUpgradeInPlate [upgradeNumber];
		priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_3_PIE_MANGO;
		nameOfItem = GameConstants.table3PieMango;
	}
	public override void setPrice(){
		priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_3_PIE_MANGO;
	}
}
