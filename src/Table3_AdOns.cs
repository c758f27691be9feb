/*
 * Handles a tap on a clickable add-on. It dismisses the tutorial, plays the tap sound and click
 * animation, clones the item, gives the clone its plated look and refreshes the price. The item
 * manager then places the clone in the plate.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Table3_AdOns : AdOns {
	[Header("Manager")]

	public Table3_ItemManager itemManager;
	public override void OnPointerClick(PointerEventData eventData){
		
		if (isClickable) {
			Tutorial.instance.offTutorial ();
			SoundManager._instance.itemTapSound (1);
			this.GetComponent<Animation> ().Play ("Click Item");
			// The clone starts at this item's position, and the original object stays where it is,
			// so it can be tapped again.
			GameObject clone = Instantiate (gameObject,this.transform.position,Quaternion.identity);
			clone.GetComponent<AdOns> ().unlockParticles.SetActive (false);
			clone.GetComponent<UnityEngine.UI.Image> ().sprite = itemInPlateImage;
			clone.GetComponent<UnityEngine.UI.Image> ().SetNativeSize ();
			// With raycastTarget off, the plated clone no longer takes taps.
			clone.GetComponent<UnityEngine.UI.Image> ().raycastTarget = false;
			setPrice ();
			itemManager.placeItemInPlate (clone);
		}
	}
}
