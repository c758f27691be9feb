/*
 * Applies the saved mango upgrade to the raw sprite and sets price and name, then lets the ice
 * cream add-on base finish the upgrade; setPrice refreshes only the price.
 */
using UnityEngine;

public class Table3_Mango : Table3_IceCreamAdon {
	
	public override void upgradeItems(){
		DoActiveItems ();
		upgradeNumber = GameEconomy.instance.getPreffrenceValue (GameConstants.upgradeTable3Mango);
		transform.GetComponent<UnityEngine.UI.Image> ().sprite = itemUpgradeRaw [upgradeNumber];
		priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_3_MANGO;
		nameOfItem = GameConstants.table3Mango;
		base.upgradeItems ();
	}
	public override void setPrice(){
		priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_3_MANGO;
	}


}
