/*
 * A tray of cucumber slots. Each slot index has a position and a free flag; placeCucumberInPlate
 * takes a slot and records its index on the cucumber, and freeTray releases it. The tray's
 * visibility comes from a saved unlock preference keyed by its name.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Table2_Cucumber_Plate : Table2_Plate
{
    /// <summary>
    /// Indexed by the same slot number as isfree.
    /// </summary>
    public Transform[] positions;
    public bool[] isfree;

    /// <summary>
    /// Ensures this instance sends a tutorial request at most once.
    /// </summary>
    private bool isCalled;
    public void placeCucumberInPlate(GameObject item, int placeNumber)
    {
        SoundManager._instance.itemTapSound(1);

        Debug.Log("Hello");
        // On levels 23 and 25 the first placement sends that level's tutorial ID.
        if (GameEconomy.instance.levelNumber == 23 && !isCalled)
        {
            isCalled = true;
            Tutorial.instance.sendIDForTutorial("T2_A2");
        }
        else if (GameEconomy.instance.levelNumber == 25 && !isCalled)
        {
            isCalled = true;
            Tutorial.instance.sendIDForTutorial("T2_A3");
        }


        // The caller chooses the slot. It is marked taken, and the cucumber stores the index so
        // doFreePLate can release it later.
        isfree[placeNumber] = false;
        item.GetComponent<Table2_Salad_Cucumber>().placeNumber = placeNumber;
        item.GetComponent<Table2_Salad_Cucumber>().isInPlate = true;
        item.transform.position = positions[placeNumber].position;
        item.transform.SetParent(parentOfItems);
        item.transform.localScale = Vector3.one;
    }

    public override void upgradeItems()
    {
        DoActiveItems();
    }


    public void freeTray(int placeNumber)
    {
        isfree[placeNumber] = true;
    }


    private void DoActiveItems()
    {
        // The tray is shown only when its unlock preference is 1. The first time, the "Particles"
        // preference is set to 1 and the upgrade sound plays, so later calls stay silent.
        if (PlayerPrefs.GetInt(GameConstants.unlockItemsStatus + name, 0) == 1)
        {
            if (PlayerPrefs.GetInt(GameConstants.unlockItemsStatus + name + "Particles", 0) == 0)
            {
                PlayerPrefs.SetInt(GameConstants.unlockItemsStatus + name + "Particles", 1);
                SoundManager._instance.upgradeItemSound(1);
            }

            gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }
}
