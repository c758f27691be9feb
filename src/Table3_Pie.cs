/*
 * Represents a pie that collects add-ons before serving. upgradeItem sets its sprites from the pie
 * maker level and adds the pie's name to orderNames. Each add-on then appends its own name and
 * price, and findId maps the current orderNames to a product id, recomputed before every serve. A
 * tap or auto-serve hands the pie to the table, onServingAction frees its holder, and repeated
 * taps can send it to the trash.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;
public class Table3_Pie : ReadyToServeItems {
	[Header("Manager")]

	public Table3 table;
	[Header("Scripts")]
	public Table3_ReadyToServeItemHolder readyToserveItemHolder;
	/// <summary>
	/// There is one flag per add-on slot; each canAddAdOn method returns true until the matching
	/// adAdon method has run.
	/// </summary>
	public bool adon1Added;
	public bool adon2Added;
	public bool adon3Added;
	private bool isTutorialPlayed;
	 void Start () {
		
	}

	public override void upgradeItem(){
		DoActiveItems ();
		unlockNumber = GameEconomy.instance.getPreffrenceValue (GameConstants.upgradeTable3PieMaker);
		servingImage = upgradeTableImages [unlockNumber];
		this.transform.GetComponent<UnityEngine.UI.Image> ().sprite = upgradeImages [unlockNumber];
		this.transform.GetComponent<UnityEngine.UI.Image> ().SetNativeSize ();
		// The pie's name joins orderNames, and add-ons append their names after it.
		orderNames.Add (GameConstants.table3Pie);
		findId ();
	}
	public override void findId(){
		idOfProduct = ProductsGame.instance.findIdsOfTable3 (orderNames);
	}

	public override void OnPointerClick(PointerEventData eventData){
		if ((readyToserveItemHolder != null) && isClickable) {
			// The tutorial is dismissed only once the cup-click tutorial preference has been set
			// to 1.
			if (PlayerPrefs.GetInt(GameConstants.table3PieCupClickedToturial,0) == 1) {
				Tutorial.instance.offTutorial ();
			}
			findId ();
			table.clickedOnItemForServing (this.gameObject);
		} else {
			// Without a holder, or while not clickable, a tap only plays the click animation.
			this.GetComponent<Animation> ().Play ("Click Item");
		}



	}
	public void serveDrinkAuto(){
		if ((readyToserveItemHolder != null) && isAutoServeOn) {
			findId ();
			table.clickedOnItemForServing (this.gameObject);
		}
	}
	public bool canAddAdOn1(){
		if (!adon1Added) {
			return true;
		}
		return false;
	}
	public bool canAddAdOn2(){
		if (!adon2Added) {
			return true;
		}
		return false;
	}
	public bool canAddAdOn3(){
		if (!adon3Added) {
			return true;
		}
		return false;
	}
	public  void adAdon1(GameObject adOn){
		adon1Added = true;
		addAdon (adOn);
	}
	public  void adAdon2(GameObject adOn){
		adon2Added = true;
		addAdon (adOn);
	}
	public  void adAdon3(GameObject adOn){
		adon3Added = true;
		addAdon (adOn);
	}
	void playTutorial(){
		// isTutorialPlayed limits each pie to at most one of these steps, on level 49, 57 or 61.
		if(GameEconomy.instance.levelNumber==49 && !isTutorialPlayed){
			isTutorialPlayed = true;
			Tutorial.instance.sendIDForTutorial ("T3_D2");
		}else if(GameEconomy.instance.levelNumber==57 && !isTutorialPlayed){
			isTutorialPlayed = true;
			Tutorial.instance.sendIDForTutorial ("T3_D3");
		}else if(GameEconomy.instance.levelNumber==61 && !isTutorialPlayed){
			isTutorialPlayed = true;
			Tutorial.instance.sendIDForTutorial ("T3_D4");
		}
	}

	void addAdon(GameObject adOn){
		playTutorial ();
		orderNames.Add (adOn.GetComponent<Table3_PieAdon> ().nameOfItem);
		// Add-on prices add up: a serving price of 10 plus an add-on priced 3 gives 13.
		PRICE_OF_SERVING_ITEM = PRICE_OF_SERVING_ITEM + adOn.GetComponent<Table3_PieAdon> ().priceOfItem;
		adOn.transform.SetParent (transform);
		adOn.transform.localScale = Vector3.one;
		// The add-on is centred on the pie and made unclickable, so it no longer takes taps.
		adOn.transform.position = this.transform.position;
		adOn.GetComponent<Table3_PieAdon> ().isClickable = false;
		adOn.GetComponent<UnityEngine.UI.Image> ().raycastTarget = false;
		// Six chained squash-and-stretch tweens run for 0.34 s in total.
		adOn.transform.DOScale (new Vector3(1.3f,0.8f,1f), 0.1f).OnComplete (() => {
			adOn.transform.DOScale (new Vector3 (1f, 1f, 1f), 0.1f).OnComplete (() => {
				adOn.transform.DOScale (new Vector3 (1f, 1.2f, 1f), 0.05f).OnComplete (() => {
					adOn.transform.DOScale (new Vector3 (1f, 1f, 1f), 0.05f).OnComplete (() => {
						adOn.transform.DOScale (new Vector3 (1f, 1.1f, 1f), 0.02f).OnComplete (() => {
							adOn.transform.DOScale (Vector3.one, 0.02f);
						});
					});
				});
			});
		});
		// The product id is recomputed because orderNames has just grown.
		findId ();
	}
	public override void onServingAction(){
		isSentToCustomer = false;
		readyToserveItemHolder.isFree = true;
		// Without auto-serve the pie is destroyed; with auto-serve the object is only deactivated.
		if (!isAutoServeOn) {
			Destroy (this.gameObject);
		} else {
			this.gameObject.SetActive (false);
		}
	}
	private void deleteObject(){
		Destroy (gameObject);
	}
	public override void increaseDoubleTapCounter(){
		doubleTap++;
		// Once two taps have been counted, the pie is trashed and the bin status is sent to the
		// table.
		if(doubleTap>=2){
			SoundManager._instance.trashSound (1);
			transform.GetComponent<UnityEngine.UI.Image> ().raycastTarget = false;
			table.trashItem(gameObject);
			table.setSideTargetStatus(GameEconomy.instance.binStatusNumber);
		}
		stopDoubleTapCoroutine();
		// The tap coroutine restarts only while the pie is active, since Unity cannot start a
		// coroutine on an inactive object.
		if (transform.gameObject.activeSelf) {
			doubleTapCorouitne = StartCoroutine (startDoubleTapCoroutine ());
		}
	}
}
