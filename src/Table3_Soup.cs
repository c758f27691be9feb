using UnityEngine;

/// <summary>
/// Applies the saved soup upgrade level. It picks the raw and plated sprites, copies that level's
/// cooking images into imagesTransforamtion, and sets price and name; setPrice refreshes only the
/// price.
/// </summary>
public class Table3_Soup : Table3_CookingItem {
	public override void upgradeItems(){
		DoActiveItems ();
		upgradeNumber = GameEconomy.instance.getPreffrenceValue (GameConstants.upgradeTable3Soup);
		this.transform.GetComponent<UnityEngine.UI.Image>().sprite = itemUpgradeRaw[upgradeNumber];
		itemInPlateImage = itemUpgradeInPlate [upgradeNumber];
		nameOfItem = GameConstants.table3Soup;
		// Levels other than 1 or 2 use the base set; each source array needs at least as many
		// entries as imagesTransforamtion, which sets the loop length.
		if (upgradeNumber == 2) {
			for (int i = 0;i<imagesTransforamtion.Length;i++){
				imagesTransforamtion [i] = upgraded2Images [i];
			}
		} else if(upgradeNumber == 1) {
			for (int i = 0;i<imagesTransforamtion.Length;i++){
				imagesTransforamtion [i] = Upgraded1Images [i];
			}
		}else {
			for (int i = 0;i<imagesTransforamtion.Length;i++){
				imagesTransforamtion [i] = Upgraded0mages [i];
			}
		}
		priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_3_SOUP;
		nameOfItem = GameConstants.table3Soup;

	}
	public override void setPrice(){
		priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_3_SOUP;
	}
}
