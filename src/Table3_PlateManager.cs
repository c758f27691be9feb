/*
 * Splits one cooked empanada into copies and hands them out to free empanada plates.
 * placeEmpanadaInPlate counts the free plates and picks a copy count: one more than the stove's
 * unlockedNumber, but capped at the number of free plates. It then destroys the source.
 * makeCopiesOfEmpanadaAndSendToPlates clones the source into the shared empanadas list. It then
 * drains that list from the front, in plate array order.
 */
using System.Collections.Generic;
using UnityEngine;

public class Table3_PlateManager : PlateManager {

    /// <summary>
    /// Clones waiting for a plate, taken from the front one at a time as free plates are found.
    /// </summary>
    public List<GameObject> empanadas = new List<GameObject>();

    public override void placeEmpanadaInPlate(GameObject Empanada)
    {
        int counter = 0;
        for (int i = 0; i < plates.Length; i++)
        {
            // A plate counts as free when it has a Table3_EmpanadaPlate, is unlocked and holds no
            // main item yet.
            if (plates[i].GetComponent<Table3_EmpanadaPlate>() != null && plates[i].isLocked == false && plates[i].isMainItemPlaced == false)
            {
                counter++;
            }
        }
        // Worked example: unlockedNumber 2 asks for 3 empanadas; with only 2 free plates, just 2
        // copies are made.
        int numberOFEmpanadaToPasteInPlate = Empanada.GetComponent<Table3_Empanada>().occupiesStove.unlockedNumber + 1;
        // With no free plate the source empanada is kept and nothing is cloned.
        if (counter != 0)
        {
            if (numberOFEmpanadaToPasteInPlate <= counter)
            {
                makeCopiesOfEmpanadaAndSendToPlates(Empanada, numberOFEmpanadaToPasteInPlate);
            }
            else
            {
                makeCopiesOfEmpanadaAndSendToPlates(Empanada, counter);
            }
            Destroy(Empanada);
        }
    }

   private void makeCopiesOfEmpanadaAndSendToPlates(GameObject Empanada, int numberOFCopies)
    {
        for (int i = 0; i < numberOFCopies; i++)
        {
            // Copies start at this manager's position; placeMainItemInPlate then takes each one to
            // its plate.
            empanadas.Add(Instantiate(Empanada, transform.position, Quaternion.identity));
        }

        for (int i = 0; i < plates.Length; i++)
        {
            // A plate is filled only while clones remain, so no more plates are filled than copies
            // were made.
            if (plates[i].GetComponent<Table3_EmpanadaPlate>() != null && plates[i].isLocked == false && plates[i].isMainItemPlaced == false && empanadas.Count > 0)
            {
                // A tutorial step is sent for each plate filled on level 41 (only when its
                // tutorial pref is 1), 48 and 55.
                if(table.levelNumber == 41 && PlayerPrefs.GetInt(GameConstants.table3EmpanadaToturial, 0) == 1)
                {
                    Tutorial.instance.sendIDForTutorial("T3_A1");

                }else if(table.levelNumber == 48)
                {
                    Tutorial.instance.sendIDForTutorial("T3_A2");
                }
                else if (table.levelNumber == 55)
                {
                    Tutorial.instance.sendIDForTutorial("T3_A3");
                }
                plates[i].placeMainItemInPlate(empanadas[0]);
                empanadas.RemoveAt(0);
            }
        }
    }
    
}
