/*
 * Manages the slots where chickens wait on the steamer. upgradeHolders reads the saved steamer
 * level, swaps the holder and onion sprites, sizes the occupancy array to the level plus one, and
 * copies that level's slot transforms into positionOfItem. Items claim a slot through
 * getFreePosition and placeItemOnPosition and give it back with releasePosition. The havingChicken
 * flags record which slots are taken.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Table3_ChickenHolder : Table3_ReadyToServeItemHolder {
	
	public Transform[] upgradePositions1;
	public Transform[] upgradePositions2;
	public Transform[] upgradePositions3;
	public bool[] havingChicken;
	public Sprite[] upgradedSprite;
	public Sprite[] onionImages;
	public Image onion;
	public override void upgradeHolders(){
		unlockNumber = GameEconomy.instance.getPreffrenceValue  (GameConstants.upgradeTable3ChickenSteamer);
		this.transform.GetComponent<UnityEngine.UI.Image> ().sprite = upgradedSprite[unlockNumber];
		this.transform.GetComponent<UnityEngine.UI.Image> ().SetNativeSize ();
		onion.sprite = onionImages [unlockNumber];
		// Reallocating the array clears every flag, so all slots read as free after an upgrade;
		// level 0 gives one slot and level 2 gives three.
		havingChicken = new bool[unlockNumber + 1];
		// positionOfItem must hold at least as many entries as the chosen position set, or the
		// copy runs out of range.
		if (unlockNumber == 2) {
			for (int i = 0;i<upgradePositions3.Length;i++){
				positionOfItem [i] = upgradePositions3 [i];
			}
		}else if (unlockNumber == 1) {
			for (int i = 0;i<upgradePositions2.Length;i++){
				positionOfItem [i] = upgradePositions2 [i];
			}
		}else {
			for (int i = 0;i<upgradePositions1.Length;i++){
				positionOfItem [i] = upgradePositions1 [i];
			}
		}
	}

	public void placeItemOnPosition(GameObject item,int positionNumber){
		havingChicken [positionNumber] = true;
		item.transform.DOScale (Vector3.one, reachingTime);
		// During the move the item sits under the holder's parent; when the move completes it goes
		// back under the holder as first sibling, so it draws behind the holder's other children.
		item.transform.SetParent (this.transform.parent);
		item.GetComponent<Table3_Chicken> ().table3_ChickenHolder = this;
		item.GetComponent<Table3_Chicken> ().unlockParticles.SetActive (false);
		item.GetComponent<Table3_Chicken> ().aquireNumber = positionNumber;
		item.transform.localScale = Vector3.one;
		item.transform.DOMove (positionOfItem [positionNumber].position, reachingTime).OnComplete (() => {
			if(GameEconomy.instance.levelNumber==43){
				Tutorial.instance.sendIDForTutorial ("T3_B1");
			}
			item.transform.SetParent (this.transform);
			item.transform.SetAsFirstSibling ();
			item.transform.localScale = Vector3.one;
		});
	}
	public void releasePosition(int positionNumber){
		havingChicken [positionNumber] = false;
	}
	public bool isAnyPositionFree(){
		for (int i = 0; i < havingChicken.Length; i++) {
			if (!havingChicken [i]) {
				return true;
			} 
		}
		return false;
	}
	public int getFreePosition(){
		for (int i = 0; i < havingChicken.Length; i++) {
			if (!havingChicken [i]) {
				return i;
			} 
		}
		// When every slot is taken this returns havingChicken.Length, which is not a valid index
		// for placeItemOnPosition, so isAnyPositionFree is the check to make first.
		return havingChicken.Length;
	}

}
