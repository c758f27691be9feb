/*
 * Runs a stove that cooks one empanada through a chain of tweens. getItem first calls setTimes,
 * because the tweens read its two durations. It then places the item, shows the timer and fades
 * from raw to cooked. Unless the level is the tutorial level or burning is off, a second timer
 * follows and marks the item burnt when it fills. playTutorial sends level-specific tutorial steps
 * when cooking ends.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class Table3_EmpanadaFryer : Table3_Stove {
	public Transform parentOfITem;
	public override void upgradeItems(){
		unlockedNumber = GameEconomy.instance.getPreffrenceValue (GameConstants.unlockTable3EmpanadaFryer);
		// Level 41 counts as the tutorial level, where food never burns.
		if (stoveManager.table.levelNumber == 41) {
			isTutorialLevel = true;
		} else {
			isTutorialLevel = false;
		}
	}
	public override void getItem(GameObject item){
		setTimes ();
		SoundManager._instance.boilingSound (1);
		isFree = false;
		itemOnStove = item;
		itemOnStove.GetComponent<CookingItem> ().occupiesStove = this;
		// The timer sprites are reset to the cooking set at index 0; the burning set at index 1
		// replaces them later.
		itemOnStove.transform.position = positionOfItem.position;
		itemOnStove.transform.SetParent (parentOfITem);
		timer.GetComponent<UnityEngine.UI.Image> ().sprite = counterImages [0];
		timer.transform.GetChild (0).GetComponent<UnityEngine.UI.Image> ().sprite = counterChildImages [0];
		timer.transform.GetChild (1).GetComponent<UnityEngine.UI.Image> ().sprite = counterChild1Images [0];
		// The item bounces to 1.1 and back to scaleOfItem over 0.2 s. The timer then pops to 0.8,
		// settles at 0.7 and starts filling.
		itemOnStove.transform.DOScale (new Vector3 (1.1f, 1.1f, 1.1f), 0.1f).OnComplete (() => {
			timer.transform.GetChild (0).GetComponent<UnityEngine.UI.Image> ().fillAmount = 0;
			itemOnStove.transform.DOScale (new Vector3 (scaleOfItem, scaleOfItem, scaleOfItem), 0.1f).OnComplete (() => {
				timer.SetActive (true);
				timer.transform.DOScale (new Vector3 (0.8f, 0.8f, 0.8f), 0.2f).OnComplete (() => {
					timer.transform.DOScale (new Vector3 (0.7f, 0.7f, 0.7f), 0.2f).OnComplete (() => {
						timer.transform.GetChild (0).GetComponent<UnityEngine.UI.Image> ().DOFillAmount (1,timeOfStoveForCook);
					});
				});
				smoke [0].SetActive (true);
				smoke [1].SetActive (false);
				// The cooked overlay fades in while the raw image fades out, so the item appears
				// to cook over timeOfStoveForCook.
				itemOnStove.transform.GetChild (0).GetComponent<UnityEngine.UI.Image> ().DOFade (1, timeOfStoveForCook - 1f);
				itemOnStove.GetComponent<UnityEngine.UI.Image> ().DOFade (0, timeOfStoveForCook).OnComplete (() => {
					hasDoneCook = true;
					timer.SetActive (false);
					// The fill tween started about 0.4 s after this fade, so it is still running
					// here; it is killed before the burn countdown reuses the same image.
					timer.transform.GetChild (0).GetComponent<UnityEngine.UI.Image> ().DOKill ();
					playTutorial ();
					SoundManager._instance.itemCookSound (1);
					if (itemOnStove != null) {
						itemOnStove.GetComponent<CookingItem> ().isCooked = true;
						itemOnStove.GetComponent<Animation> ().Play ();
					}
					// The burn countdown starts after cooking only outside the tutorial level and
					// with noBurnMode off.
					if (!isTutorialLevel && !noBurnMode) {
						timer.transform.GetChild (0).GetComponent<UnityEngine.UI.Image> ().fillAmount = 0;
						timer.GetComponent<UnityEngine.UI.Image> ().sprite = counterImages [1];
						timer.transform.GetChild (0).GetComponent<UnityEngine.UI.Image> ().sprite = counterChildImages [1];
						timer.transform.GetChild (1).GetComponent<UnityEngine.UI.Image> ().sprite = counterChild1Images [1];
						timer.SetActive (true);

						timer.transform.GetChild (0).GetComponent<UnityEngine.UI.Image> ().DOFillAmount (1, timeOfStoveForBurn).OnComplete (() => {
							timer.transform.DOScale (new Vector3 (0.7f, 0.7f, 0.7f), 0.1f).OnComplete (() => {
								timer.SetActive (false);
								// The null check skips the burn when itemOnStove has been cleared
								// before the countdown ends.
								if (itemOnStove != null) {
									smoke[1].SetActive(true);
									smoke[0].SetActive(false);
									// imagesTransforamtion[2] is the burnt sprite shown on the
									// overlay.
									itemOnStove.transform.GetChild (0).GetComponent<UnityEngine.UI.Image> ().sprite = itemOnStove.GetComponent<CookingItem> ().imagesTransforamtion [2];
									itemOnStove.GetComponent<CookingItem> ().isCooked = false;
									itemOnStove.GetComponent<CookingItem> ().isBurnt = true;
									foodBurnt ();
									stoveManager.itemIsBurnt (GameEconomy.instance.burnStatusNumber);
								}
							});
						});
					}
				});
			});
		});
	}
	public override void playTutorial(){
		if (GameEconomy.instance.levelNumber == 41) {
			Tutorial.instance.sendIDForTutorial ("T3_A1");
		}else if(GameEconomy.instance.levelNumber == 48) {
			Tutorial.instance.sendIDForTutorial ("T3_A2");
		}else if(GameEconomy.instance.levelNumber == 55) {
			Tutorial.instance.sendIDForTutorial ("T3_A3");
		}
	}
	public override void setTimes(){
		if (isInstantCook) {
			// Instant cook sets only the cooking time to zero; the burn time is unchanged.
			timeOfStoveForCook = 0;
		} else {
			timeOfStoveForCook = GameEconomy.instance.TIMER_OF_COOKING_TABLE_3_EMPANADA_FRYER;
		}
		timeOfStoveForBurn = GameEconomy.instance.TIMER_OF_BURNING_TABLE_3_EMPANADA_FRYER;
	}
}
