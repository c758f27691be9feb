/*
 * Routes kitchen items to the plates in the plates array and forwards other events to the shared
 * Table. Each placement method scans plates in array order and hands the item to the first plate
 * whose component type pairs with the item's component type and whose state allows it, so array
 * order decides which plate fills first. Before placing, many branches send a tutorial ID chosen
 * by level number, read from table.levelNumber or GameEconomy.instance.levelNumber. Add-ons and
 * cucumbers that find no plate are destroyed. The bulk methods broadcast one call to every plate.
 */
using UnityEngine;
/// This class handles the plate. It keeps track of the plates
/// and other settings.
public class PlateManager : MonoBehaviour {

	/////---> manager
	[Header("Managers")]
	public Table table;

	/////---> Scripts
	[Header("Scrips")]
	public Plate[] plates;

	//////////////UTILITY FUNCTIONS

	/// <summary>
	/// Sends the clciked object.
	/// </summary>
	/// <param name="plateClicked">Plate clicked.</param>
	public virtual void clickedOnPlate(GameObject plateClicked){

		// Serving is handled by the table; this manager only passes the clicked object on.
		table.clickedOnItemForServing (plateClicked);

	}

	/// <summary>
	/// Upgrades the plates.
	/// </summary>
	public virtual  void upgradePlates(){

		// Every plate upgrades itself; with an empty array nothing happens.
		for (int i = 0; i < plates.Length; i++) {
			plates[i].upgradeItems ();
		}
	}

	/// <summary>
	/// Places the item in plate.
	/// </summary>
	/// <param name="item">Item.</param>
	public virtual void placeCookingItemInPlate(GameObject item){

		// A plate matches only when the plate's component and the item's component are of the
		// paired types. A matching plate that already holds a main item or is locked is skipped
		// and the scan goes on. Example: with two steak plates where the first already holds a
		// steak, a new steak goes to the second. If nothing matches, the method returns and the
		// item is left as it is.
		for (int i = 0; i < plates.Length; i++) {
			if (plates [i].GetComponent<Table1_SteakPlate> () != null && item.GetComponent<Table1_Steak> () != null) {
				if (!plates [i].isMainItemPlaced && !plates [i].isLocked) {
					// At level 1 the tutorial ID is sent only when the stored steak tutorial
					// preference equals 1 (default 0); at levels 3 and 5 it is sent without that
					// check. The tutorial call always comes before the item is placed.
					if (table.levelNumber == 1 && PlayerPrefs.GetInt (GameConstants.table1SteakToturial, 0) == 1) {
						Tutorial.instance.sendIDForTutorial ("T1_A1");
					} else if (table.levelNumber == 3) {
						Tutorial.instance.sendIDForTutorial ("T1_A2");
					} else if (table.levelNumber == 5) {
						Tutorial.instance.sendIDForTutorial ("T1_A3");
					}
					plates [i].placeMainItemInPlate (item);
					return;
				}

			} else if (plates [i].GetComponent<Table1_TikkaPlate> () != null && item.GetComponent<Table1_Tikka> () != null) {
				if (!plates [i].isMainItemPlaced && !plates [i].isLocked) {
					if (table.levelNumber == 1 && PlayerPrefs.GetInt (GameConstants.table1TikkaToturial, 0) == 1) {
						Tutorial.instance.sendIDForTutorial ("T1_B1");
					} else if (table.levelNumber == 4) {
						Tutorial.instance.sendIDForTutorial ("T1_B2");
					} else if (table.levelNumber == 7) {
						Tutorial.instance.sendIDForTutorial ("T1_B3");
					}
					plates [i].placeMainItemInPlate (item);
					return;
				}


			} else if (plates [i].GetComponent<Table2_OctopusPlate> () != null && item.GetComponent<Table2_Octopus> () != null) {
				if (!plates [i].isMainItemPlaced && !plates [i].isLocked) {
					if (table.levelNumber == 21 && PlayerPrefs.GetInt (GameConstants.table2OctopusToturial, 0) == 1) {
						Tutorial.instance.sendIDForTutorial ("T2_A1");
					} else if (table.levelNumber == 23) {
						Tutorial.instance.sendIDForTutorial ("T2_A2");
					} else if (table.levelNumber == 25) {
						Tutorial.instance.sendIDForTutorial ("T2_A3");
					}
					plates [i].placeMainItemInPlate (item);
					return;
				}

			} else if (plates [i].GetComponent<Table2_LobsterPlate> () != null && item.GetComponent<Table2_Lobster> () != null) {
				if (!plates [i].isMainItemPlaced && !plates[i].isLocked) {
					// For lobster, levels 21 and 24 are both gated by the lobster tutorial
					// preference; level 27 is not.
					if (table.levelNumber == 21 && PlayerPrefs.GetInt (GameConstants.table2LobsterToturial, 0) == 1) {
						Tutorial.instance.sendIDForTutorial ("T2_B1");
					} else if (table.levelNumber == 24 && PlayerPrefs.GetInt (GameConstants.table2LobsterToturial, 0) == 1) {
						Tutorial.instance.sendIDForTutorial ("T2_B2");
					} else if (table.levelNumber == 27) {
						Tutorial.instance.sendIDForTutorial ("T2_B3");
					}
					plates [i].placeMainItemInPlate (item);
					return;
				}

			}else if (plates [i].GetComponent<Table3_EmpanadaPlate> () != null && item.GetComponent<Table3_Empanada> () != null) {
				// Empanadas skip the free and locked checks and go straight to
				// placeEmpanadaInPlate, which is virtual and has an empty body in this class. The
				// return ends the scan whether or not anything was placed.
				placeEmpanadaInPlate (item);
				return;
				
			} else if (plates [i].GetComponent<Table3_SoupPlate> () != null && item.GetComponent<Table3_Soup> () != null) {
				if (!plates [i].isMainItemPlaced && !plates[i].isLocked) {
					// Soup tutorials read the level from GameEconomy.instance rather than from the
					// table.
					if (GameEconomy.instance.levelNumber == 43) {
						Tutorial.instance.sendIDForTutorial ("T3_B1");
					} else if (GameEconomy.instance.levelNumber == 53) {
						Tutorial.instance.sendIDForTutorial ("T3_B2");
					} else if (GameEconomy.instance.levelNumber == 63) {
						Tutorial.instance.sendIDForTutorial ("T3_B3");
					}
					plates [i].placeMainItemInPlate (item);
					return;
				}
				
			}
		}
	}

	/// <summary>
	/// Places the empanda in plate.
	/// </summary>
	/// <param name="Empanada">Empanada.</param>
	public virtual void placeEmpanadaInPlate(GameObject Empanada){

	}

	/// <summary>
	/// Puts the add-on on the first plate that can take it.
	/// </summary>
	/// <param name="item">Item.</param>
	public virtual void adAdOn(GameObject item){

		// Add-ons are sorted first by table family (Table1, Table2 or Table3 plate component),
		// then by plate kind. Each kind accepts specific add-on types, each tied to one slot and
		// guarded by canAdOn1Added or canAdOn2Added. The first plate whose slot can take the item
		// gets it.
		for (int i = 0; i < plates.Length; i++) {

			if(plates [i].GetComponent<Table1_Plate> () != null){
				if (plates [i].GetComponent<Table1_SteakPlate> () != null) {
					if (item.GetComponent<Table1_Salad_Lettuce> () != null &&plates[i].canAdOn1Added()) {
						if (table.levelNumber == 3) {
							Tutorial.instance.sendIDForTutorial ("T1_A2");
						} else if (table.levelNumber == 5) {
							Tutorial.instance.sendIDForTutorial ("T1_A3");
						}
						plates [i].adAdOn1 (item);
						return;

					} else if(item.GetComponent<Table1_Sauce_Brown> () != null &&plates[i].canAdOn2Added()){
						if (table.levelNumber == 5) {
							Tutorial.instance.sendIDForTutorial ("T1_A3");
						}
						plates [i].adAdOn2 (item);
						return;
					}

				} else if (plates [i].GetComponent<Table1_TikkaPlate> () != null) {
					if (item.GetComponent<Table1_Salad_Tomato> () != null &&plates[i].canAdOn1Added()) {
						if (table.levelNumber == 4) {
							Tutorial.instance.sendIDForTutorial ("T1_B2");
						} else if (table.levelNumber == 7) {
							Tutorial.instance.sendIDForTutorial ("T1_B3");
						}
						plates [i].adAdOn1 (item);
						return;

					} else if(item.GetComponent<Table1_Sauce_Red> () != null&&plates[i].canAdOn2Added()){
						if (table.levelNumber == 7) {
							Tutorial.instance.sendIDForTutorial ("T1_B3");
						}
						plates [i].adAdOn2 (item);
						return;
					}
				}

			}else if (plates [i].GetComponent<Table2_Plate> () != null) {
				if (plates [i].GetComponent<Table2_OctopusPlate> () != null) {
					// Octopus plates take only onion here, in slot 2; their slot 1 is filled
					// through placeCucumberInPlate.
					if (item.GetComponent<Table2_Salad_Onion> () != null &&plates[i].canAdOn2Added()) {
						if (GameEconomy.instance.levelNumber == 25) {
							Tutorial.instance.sendIDForTutorial ("T2_A3");
						}
						plates [i].adAdOn2 (item);
						return;
					}

				} else if (plates [i].GetComponent<Table2_LobsterPlate> () != null) {
					if (item.GetComponent<Table2_Pasta> () != null &&plates[i].canAdOn1Added()) {
						if (GameEconomy.instance.levelNumber == 27) {
							Tutorial.instance.sendIDForTutorial ("T2_B3");
						}
						plates [i].adAdOn1 (item);
						return;

					} else if(item.GetComponent<Table2_Sauce_White> () != null&&plates[i].canAdOn2Added()){
						if (GameEconomy.instance.levelNumber == 24) {
							Tutorial.instance.sendIDForTutorial ("T2_B2");
						} else if (GameEconomy.instance.levelNumber == 27) {
							Tutorial.instance.sendIDForTutorial ("T2_B3");
						}
						plates [i].adAdOn2 (item);
						return;
					}
				}

			}else if(plates[i].GetComponent<Table3_Plate>()!=null){
				if (plates [i].GetComponent<Table3_EmpanadaPlate> () != null) {
					if (item.GetComponent<Table3_Green_Sauce> () != null && plates[i].canAdOn1Added()) {
						if (table.levelNumber == 48) {
							Tutorial.instance.sendIDForTutorial ("T3_A2");
						} else if (table.levelNumber == 55) {
							Tutorial.instance.sendIDForTutorial ("T3_A3");
						}
						plates [i].adAdOn1 (item);
						return;
						
					} else if(item.GetComponent<Table3_Red_Sauce> () != null && plates[i].canAdOn2Added()){
						if (table.levelNumber == 55) {
							Tutorial.instance.sendIDForTutorial ("T3_A3");
						}
						plates [i].adAdOn2 (item);
						return;
					}

				}
			}
		}

		// Reached only when no plate took the add-on, for example lettuce while every steak plate
		// refuses slot 1, or an item of a type no branch checks; the object is destroyed.
		Destroy (item);
	}
					

	/// <summary>
	/// Passes a binned item on to the table's side target.
	/// </summary>
	/// <param name="number">Number.</param>
	public virtual void itemIsInBin(int number){

		// The bin number is passed through unchanged to the table.
		table.setSideTargetStatus (number);


	}

	/// <summary>
	/// Frees the plates.
	/// </summary>
	public virtual void doFreePlates(){
		// This loop and the two below each broadcast one call to every plate in array order.
		for (int i = 0; i < plates.Length; i++) {
			plates [i].doFreePlates ();
		}
	}

	/// <summary>
	/// Turns auto serve on for every plate.
	/// </summary>
	public virtual void autoServePowerUpisActive(){
		for (int i = 0; i < plates.Length; i++) {
			plates [i].autoServePowerUpisActive ();
		}
	}

	/// <summary>
	/// Serves the ready items.
	/// </summary>
	public virtual void serveReadyItems(){
		for (int i = 0; i < plates.Length; i++) {
			plates [i].serveReadyItems ();
		}
	}

	/// <summary>
	/// Trashs the item.
	/// </summary>
	/// <param name="item">Item.</param>
	public virtual void trashItem(GameObject item){
		// Trashing is handled entirely by the table.
		table.trashItem (item);
	}


	/// <summary>
	/// Places the cucumber in cucumber plate.
	/// </summary>
	/// <param name="cucumber">Cucumber.</param>
	public void placeCucumberInCucumberPlate(GameObject cucumber){

		for (int i = 0; i < plates.Length; i++) {
			if (plates[i].GetComponent<Table2_Cucumber_Plate>() != null) {
				// For each cucumber plate, the isfree slots are checked in index order and the
				// lowest free index j is passed along with the cucumber. Example: isfree = {false,
				// true, true} puts it in slot 1. A full cucumber plate lets the search move to the
				// next cucumber plate; if none has room the cucumber is destroyed.
				for (int j = 0; j < plates [i].GetComponent<Table2_Cucumber_Plate> ().isfree.Length; j++) {
					if (plates [i].GetComponent<Table2_Cucumber_Plate> ().isfree [j]) {
						plates [i].GetComponent<Table2_Cucumber_Plate> ().placeCucumberInPlate (cucumber,j);
						return;
					}
				}
			}
		}
		Destroy (cucumber);
	}

	/// <summary>
	/// Places the cucumber in plate.
	/// </summary>
	/// <param name="item">Item.</param>
	public void placeCucumberInPlate(GameObject item){
		for (int i = 0; i < plates.Length; i++) {
			
			// The item must carry Table2_Salad_Cucumber and the octopus plate's slot 1 must be
			// open. No Destroy follows this loop, so an item no plate takes is left alone.
			if(plates [i].GetComponent<Table2_OctopusPlate> () != null && item.GetComponent<Table2_Salad_Cucumber>()!=null  &&plates[i].canAdOn1Added()) {
				if (table.levelNumber == 23) {
					Tutorial.instance.sendIDForTutorial ("T2_A2");
				} else if (table.levelNumber == 25) {
					Tutorial.instance.sendIDForTutorial ("T2_A3");
				}
				plates [i].adAdOn1 (item);
				// doFreePLate is called on the cucumber only after it has been added as add-on 1.
				item.GetComponent<Table2_Salad_Cucumber> ().doFreePLate ();
				return;

			} 
		}
	}
}
