using UnityEngine;

/// <summary>
/// Applies the saved red sauce upgrade level to the raw and plated sprites and sets the sauce's
/// price and name.
/// </summary>
public class Table3_Red_Sauce : Table3_AdOns {
	
	public override void upgradeItems(){
		DoActiveItems ();
		upgradeNumber = GameEconomy.instance.getPreffrenceValue (GameConstants.upgradeTable3RedSauce);
		this.transform.GetComponent<UnityEngine.UI.Image>().sprite = itemUpgradeRaw[upgradeNumber];
		itemInPlateImage = itemUpgradeInPlate[upgradeNumber];
		priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_3_RED_SAUCE;
		nameOfItem = GameConstants.table3RedSauce;
	}

}
