/*
 * Extends TappingItems with plate and upgrade sprites, an upgrade index, and empty virtual hooks.
 */
using UnityEngine;

public class Item : TappingItems {
    [Header("UI Stuff")]
	public Sprite itemInPlateImage;
	public Sprite[] itemUpgradeInPlate, itemUpgradeRaw;
	public int upgradeNumber;

	public virtual void upgradeItems() {
	}

	public virtual void activeInstantCooking() {}

	public virtual void setPrice() {}
}
