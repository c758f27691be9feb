using UnityEngine;

/// <summary>
/// Applies the saved strawberry upgrade to the raw sprite and sets price and name, then lets the
/// ice cream add-on base finish the upgrade; setPrice refreshes only the price.
/// </summary>
public class Table3_Strawberry : Table3_IceCreamAdon {
	
	public override void upgradeItems(){
		DoActiveItems ();
		upgradeNumber = GameEconomy.instance.getPreffrenceValue (GameConstants.upgradeTable3Strawberry);
		this.GetComponent<UnityEngine.UI.Image> ().sprite = itemUpgradeRaw [upgradeNumber];
		priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_3_STRAWBERRY;
		nameOfItem = GameConstants.table3Strawberry;
		base.upgradeItems ();
	}

	public override void setPrice(){
		priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_3_STRAWBERRY;
	}
}
