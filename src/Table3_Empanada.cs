/*
 * Applies the saved empanada upgrade level. It picks the raw and plated sprites, copies that
 * level's cooking images into imagesTransforamtion, and sets price and name; setPrice refreshes
 * only the price.
 */
using UnityEngine;

public class Table3_Empanada : Table3_CookingItem {



	
	public override void upgradeItems(){
		
		upgradeNumber = GameEconomy.instance.getPreffrenceValue( GameConstants.upgradeTable3Empanada);
		transform.GetComponent<UnityEngine.UI.Image> ().sprite = itemUpgradeRaw [upgradeNumber];
		itemInPlateImage = itemUpgradeInPlate [upgradeNumber];
		// Levels other than 1 or 2 use the base set; the loop length comes from
		// imagesTransforamtion, so each source array needs at least that many entries.
		if (upgradeNumber == 2) {
			for (int i = 0; i < imagesTransforamtion.Length; i++) {
				imagesTransforamtion [i] = upgraded2Images [i];
			}
		} else if (upgradeNumber == 1) {
			for (int i = 0; i < imagesTransforamtion.Length; i++) {
				imagesTransforamtion [i] = Upgraded1Images [i];
			}
		} else {
			for (int i = 0; i < imagesTransforamtion.Length; i++) {
				imagesTransforamtion [i] = Upgraded0mages [i];
			}
		}
		priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_3_EMPANADA;
		nameOfItem = GameConstants.table3Empanada;
	}
	public override void setPrice(){
		priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_3_EMPANADA;
	}

}
