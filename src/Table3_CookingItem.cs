/*
 * Drives a tap on a cooking item through three states. A tap on a raw, clickable item clones it,
 * gives the clone its cooking sprites and sends it to a stove. A tap on a cooked item moves it to
 * the plate. A tap on a burnt item frees its stove and sends it to the trash.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Table3_CookingItem : CookingItem {
	[Header("Manager")]

	public Table3_ItemManager itemManager;

	public override void OnPointerClick(PointerEventData eventData){
		if (isClickable && !isBurnt && !isCooked) {
			if (!HastutorialRun) {
				HastutorialRun = true;
				Tutorial.instance.offTutorial ();
			}
			transform.localScale = new Vector3 (1, 1, 1);
			this.GetComponent<Animation> ().Stop ();
			itemClone = Instantiate (gameObject, transform.position, Quaternion.identity);
			// The clone copies this component's field values, so its clickable and tutorial flags
			// are reset here.
			itemClone.GetComponent<CookingItem> ().isClickable = false;
			itemClone.GetComponent<CookingItem> ().HastutorialRun = false;
			itemClone.GetComponent<CookingItem> ().unlockParticles.SetActive (false);
			itemClone.transform.SetParent (this.transform.parent);
			// imagesTransforamtion[0] becomes the clone's own sprite and [1] its child overlay;
			// the stove later fades between the two.
			itemClone.transform.GetChild (0).GetComponent<UnityEngine.UI.Image> ().sprite = imagesTransforamtion [1];
			itemClone.transform.GetChild (0).GetComponent<UnityEngine.UI.Image> ().SetNativeSize ();
			itemClone.GetComponent<UnityEngine.UI.Image> ().sprite = imagesTransforamtion [0];
			itemClone.GetComponent<UnityEngine.UI.Image> ().SetNativeSize ();
			itemClone.transform.localScale = new Vector3 (0.7f, 0.7f, 0.7f);
			if (itemClone.GetComponent<_2dxFX_Fire> () != null) {
				itemClone.GetComponent<_2dxFX_Fire> ().enabled = true;
				itemClone.transform.GetChild (0).GetComponent<_2dxFX_Fire> ().enabled = true;
			}
			setPrice ();
			itemManager.assignMeatToStove (itemClone);
		}else if(isCooked){
			if (!HastutorialRun) {
				Tutorial.instance.offTutorial ();
			}
			itemManager.placeMeatInPlate (gameObject);
		}else if(isBurnt){
			SoundManager._instance.trashSound (1);
			doFreeStove ();
			itemManager.itemIsInBin(GameEconomy.instance.binStatusNumber);
			itemManager.trashItem (this.gameObject);
		}
		// This runs on every tap, including taps on items that are not clickable.
		this.GetComponent<Animation> ().Play ("Click Item");
	}
	public override void doFreeStove(){
		base.doFreeStove ();
	}

}
