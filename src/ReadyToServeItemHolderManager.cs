/*
 * Places finished serve-ready items, and toppings for them, into the holders listed in
 * readyToServeHolder. Placement scans holders in array order and uses the first one whose
 * component type pairs with the item's type and which can take it; items with no such holder are
 * destroyed. Toppings for ice cream and pie go to the item already sitting in an occupied holder
 * rather than to the holder itself. upgradeHolders broadcasts to every holder, and glassFilled is
 * an empty virtual hook.
 */
using UnityEngine;

/// This class handles the Ready to serve item holders. It keeps track of the ready to 
/// serve items and other settings.
public class ReadyToServeItemHolderManager : MonoBehaviour {

	/////---> Menu Items managers
	[Header("Scripts")]
	public ReadyToServeItemHolder[] readyToServeHolder;

	/// <summary>
	/// Upgredes the item holders.
	/// </summary>
	public virtual void upgradeHolders(){

		for (int i = 0; i < readyToServeHolder.Length; i++) {
			readyToServeHolder [i].upgradeHolders ();
		}
	}

	/// <summary>
	/// Sends the ready to serve item on position.
	/// </summary>
	/// <param name="readyToServeItem">Ready to serve item.</param>
	public virtual void sendReadyToServeItemOnPosition(GameObject readyToServeItem){

		// Each branch pairs one holder type with one item type. A matching holder that is occupied
		// or locked is skipped and the scan continues, so with two juice holders where the first
		// is busy, the juice goes to the second.
		for (int i = 0; i < readyToServeHolder.Length; i++) {
			if (readyToServeHolder [i].GetComponent<Tabl1_JuiceHolder> () != null && readyToServeItem.GetComponent<Table1_Juice> () != null) {
				if (readyToServeHolder [i].GetComponent<Tabl1_JuiceHolder> ().isFree && !readyToServeHolder [i].GetComponent<Tabl1_JuiceHolder> ().isLocked) {
					readyToServeHolder [i].GetComponent<Tabl1_JuiceHolder> ().placeItemOnPosition (readyToServeItem);
					return;
				}

			} else if (readyToServeHolder [i].GetComponent<Tabl1_CakeHolder> () != null && readyToServeItem.GetComponent<Table1_Cake> () != null) {
				if (readyToServeHolder [i].GetComponent<Tabl1_CakeHolder> ().isFree  && !readyToServeHolder [i].GetComponent<Tabl1_CakeHolder> ().isLocked) {
					readyToServeHolder [i].GetComponent<Tabl1_CakeHolder> ().placeItemOnPosition (readyToServeItem);
					return;
				}
		
			} else if (readyToServeHolder [i].GetComponent<Table2_Vegi_CupHolder> () != null && readyToServeItem.GetComponent<Table2_VegiCup> () != null) {
				if (readyToServeHolder [i].GetComponent<Table2_Vegi_CupHolder> ().isFree && !readyToServeHolder [i].GetComponent<Table2_Vegi_CupHolder> ().isLocked) {
					readyToServeHolder [i].GetComponent<Table2_Vegi_CupHolder> ().placeItemOnPosition (readyToServeItem);
					return;
				}

			}else if (readyToServeHolder [i].GetComponent<Table3_Ice_Cream_CupHolder> () != null && readyToServeItem.GetComponent<Table3_Ice_Cream> () != null) {
				if (readyToServeHolder [i].GetComponent<Table3_Ice_Cream_CupHolder> ().isFree && !readyToServeHolder [i].GetComponent<Table3_Ice_Cream_CupHolder> ().isLocked) {
					readyToServeHolder [i].GetComponent<Table3_Ice_Cream_CupHolder> ().placeItemOnPosition (readyToServeItem);
					return;
				}

			}else if (readyToServeHolder [i].GetComponent<Table3_JuiceHolder> () != null && readyToServeItem.GetComponent<Table3_Juice> () != null) {
				if (readyToServeHolder [i].GetComponent<Table3_JuiceHolder> ().isFree && !readyToServeHolder [i].GetComponent<Table3_JuiceHolder> ().isLocked) {
					readyToServeHolder [i].GetComponent<Table3_JuiceHolder> ().placeItemOnPosition (readyToServeItem);
					return;
				}

			}else if (readyToServeHolder [i].GetComponent<Table3_PieHolder> () != null && readyToServeItem.GetComponent<Table3_Pie> () != null) {
				if (readyToServeHolder [i].GetComponent<Table3_PieHolder> ().isFree && !readyToServeHolder [i].GetComponent<Table3_PieHolder> ().isLocked) {
					readyToServeHolder [i].GetComponent<Table3_PieHolder> ().placeItemOnPosition (readyToServeItem);
					return;
				}

			}else if (readyToServeHolder [i].GetComponent<Table3_ChickenHolder> () != null && readyToServeItem.GetComponent<Table3_Chicken> () != null) {
				// Chicken holders have several positions: instead of isFree they are asked
				// isAnyPositionFree, and getFreePosition picks the position passed along with the
				// item.
				if (readyToServeHolder [i].GetComponent<Table3_ChickenHolder> ().isAnyPositionFree () && !readyToServeHolder [i].GetComponent<Table3_ChickenHolder> ().isLocked) {
					readyToServeHolder [i].GetComponent<Table3_ChickenHolder> ().placeItemOnPosition (readyToServeItem,readyToServeHolder[i].GetComponent<Table3_ChickenHolder>().getFreePosition());
					return;
				}
			}
		}
		// Reached when no holder could take the item, including when its type pairs with no
		// branch; the object is destroyed.
		Destroy (readyToServeItem);
	}

	/// <summary>
	/// Places the item in ice cream.
	/// </summary>
	/// <param name="item">Item.</param>
	public void placeItemInIceCream(GameObject item){

		for (int i = 0; i < readyToServeHolder.Length; i++) {
			// Ice cream toppings need an occupied holder whose itemInHolder exists, carries
			// Table3_Ice_Cream and has no add-on yet. The first such holder in array order gets
			// the topping.
			if (readyToServeHolder [i].GetComponent<Table3_Ice_Cream_CupHolder> () != null && item.GetComponent<Table3_IceCreamAdon>()!=null) {
				if (!readyToServeHolder [i].GetComponent<Table3_Ice_Cream_CupHolder> ().isFree) {
					if(readyToServeHolder [i].GetComponent<Table3_Ice_Cream_CupHolder> ().itemInHolder != null && readyToServeHolder [i].GetComponent<Table3_Ice_Cream_CupHolder> ().itemInHolder.GetComponent<Table3_Ice_Cream>()!=null && !readyToServeHolder [i].GetComponent<Table3_Ice_Cream_CupHolder> ().itemInHolder.GetComponent<Table3_Ice_Cream>().isAdOnAdded){
						readyToServeHolder [i].GetComponent<Table3_Ice_Cream_CupHolder> ().itemInHolder.GetComponent<Table3_Ice_Cream> ().addAdon (item);
						return;
					}
				}
			}
		}

		// A topping no ice cream could take is destroyed.
		Destroy (item);
	}

	/// <summary>
	/// Places the item in pie.
	/// </summary>
	/// <param name="item">Item.</param>
	public void placeItemInPie(GameObject item){
		for (int i = 0; i < readyToServeHolder.Length; i++) {
			// The item must be a Table3_PieAdon and also one specific topping type, which picks
			// the slot: cream goes to slot 1, mango to slot 2, strawberry to slot 3, each only if
			// the pie's matching canAddAdOn check allows it. Example: a mango for a pie whose slot
			// 2 is refused fails this holder and the scan tries the next pie holder.
			if (readyToServeHolder [i].GetComponent<Table3_PieHolder> () != null && item.GetComponent<Table3_PieAdon>()!=null) {
				if (!readyToServeHolder [i].GetComponent<Table3_PieHolder> ().isFree) {
					if(readyToServeHolder [i].GetComponent<Table3_PieHolder> ().itemInHolder != null && readyToServeHolder [i].GetComponent<Table3_PieHolder> ().itemInHolder.GetComponent<Table3_Pie>()!=null && item.GetComponent<Table3_Cream>()!=null  &&readyToServeHolder [i].GetComponent<Table3_PieHolder> ().itemInHolder.GetComponent<Table3_Pie>().canAddAdOn1()){
						readyToServeHolder [i].GetComponent<Table3_PieHolder> ().itemInHolder.GetComponent<Table3_Pie> ().adAdon1 (item);
						return;
					}else if (readyToServeHolder [i].GetComponent<Table3_PieHolder> ().itemInHolder != null && readyToServeHolder [i].GetComponent<Table3_PieHolder> ().itemInHolder.GetComponent<Table3_Pie>() != null && item.GetComponent<Table3_PieMango>()!=null &&readyToServeHolder [i].GetComponent<Table3_PieHolder> ().itemInHolder.GetComponent<Table3_Pie>().canAddAdOn2()){
						readyToServeHolder [i].GetComponent<Table3_PieHolder> ().itemInHolder.GetComponent<Table3_Pie> ().adAdon2 (item);
						return;
					}else if(readyToServeHolder [i].GetComponent<Table3_PieHolder> ().itemInHolder != null && readyToServeHolder [i].GetComponent<Table3_PieHolder> ().itemInHolder.GetComponent<Table3_Pie>()!=null && item.GetComponent<Table3_PieStrawberry>()!=null&&readyToServeHolder [i].GetComponent<Table3_PieHolder> ().itemInHolder.GetComponent<Table3_Pie>().canAddAdOn3()){
						readyToServeHolder [i].GetComponent<Table3_PieHolder> ().itemInHolder.GetComponent<Table3_Pie> ().adAdon3 (item);
						return;
					}
				}
			}
		}

		// A topping no pie could take is destroyed.
		Destroy (item);
	}

	/// <summary>
	/// A glass was filled; the base manager does nothing.
	/// </summary>
	public virtual void glassFilled(){

	}
		

}
