using UnityEngine;

/// This class handles the maker. It keeps track of the maker
/// and other settings.
public class MakerManager : MonoBehaviour {

	/////---> Table
	[Header("Table")]
	public Table table;

	/////---> Scripts
	[Header("Scripts")]
	public Maker[] makers;

	/// <summary>
	/// Upgrades the makers.
	/// </summary>
	public virtual void upgradeMakers(){
		// Every maker in the array is upgraded in one pass. A null entry in makers stops the loop
		// with an exception, and the makers after it are left unchanged.
		foreach (Maker maker in makers) {
			maker.upgradeItem ();
		}
	}

	/// <summary>
	/// Acitves the instant making.
	/// </summary>
	public void activeInstantMaking(){

		// Only sets the flag on each maker. The maker itself decides what instant making does, and
		// nothing here ever turns the flag back off.
		for (int i = 0; i < makers.Length; i++) {
			makers [i].instantMaking = true;
		}

	}

	/// <summary>
	/// Updates the table juice state.
	/// </summary>
	public void glassFilled(){

		table.glassFilled ();

	}

	/// <summary>
	/// Sends the ready to serve item on position.
	/// </summary>
	/// <param name="readytoServeItem">Readyto serve item.</param>
	public virtual void sendReadyToServeItemOnPosition(GameObject readytoServeItem){

		// Routing is handed to the table, so all placement rules live there and not in this
		// manager.
		table.sendReadyToServeItemOnPosition (readytoServeItem);

	}

}
