using UnityEngine;


/// <summary>
/// Applies the saved pista upgrade to the raw sprite and sets price and name, then hands over to
/// the ice cream add-on base; setPrice refreshes the price alone.
/// </summary>
public class Table3_Pista : Table3_IceCreamAdon {

	public override void upgradeItems(){
		DoActiveItems ();
		upgradeNumber = GameEconomy.instance.getPreffrenceValue (GameConstants.upgradeTable3Pista);
		this.GetComponent<UnityEngine.UI.Image> ().sprite = itemUpgradeRaw [upgradeNumber];
		priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_3_PISTA;
		nameOfItem = GameConstants.table3Pista;
		base.upgradeItems ();
	}
	public override void setPrice(){
		priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_3_PISTA;
	}
}
