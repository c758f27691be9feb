/*
 * The cucumber add-on plays two roles, chosen by isInPlate. As the counter source, a tap plays
 * cutting frames at 0.5 s each, then spawns three tray copies for
 * itemManager.placeCucumberInCucumberPlate. As a tray copy, a tap forwards it to
 * placeCucumberInPlate. upgradeItems sets the sprites, price, tray sprite, in-plate sprite chosen
 * by the octopus level, and cutting frames chosen by the cucumber's own level.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Table2_Salad_Cucumber : Table2_AdOns
{
    /// <summary>
    /// False on the counter source and set to true by Table2_Cucumber_Plate when the cucumber is
    /// placed in a tray slot.
    /// </summary>
    public bool isInPlate;
    public Table2_Cucumber_Plate cucumberPlate;

    public Sprite[] inTray;
    public Sprite inTraySprite;
    /// <summary>
    /// The tray slot index given at placement and released through doFreePLate.
    /// </summary>
    public int placeNumber;
    /// <summary>
    /// Set for the whole cutting run so repeated taps do not start another cut.
    /// </summary>
    private bool isWorking;


    /// <summary>
    /// The active cutting frames. They are overwritten from animationOfCutting1, 2 or 3 according
    /// to the upgrade level, so this array must be at least as long as each of those.
    /// </summary>
    public Sprite[] animationOfCutting;
    public Sprite[] animationOfCutting1;
    public Sprite[] animationOfCutting2;
    public Sprite[] animationOfCutting3;

    private Coroutine cuttingAnimation;

    public override void upgradeItems()
    {
        DoActiveItems();
        var table2OctopusUpgrade = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2Octopus);

        upgradeNumber = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable2SaladCucumber);
        transform.GetComponent<Image>().sprite = itemUpgradeRaw[upgradeNumber];


        priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_2_SALAD_CUCUMBER;
        nameOfItem = GameConstants.table2Cucumber;

        inTraySprite = inTray[upgradeNumber];

        // The octopus level picks the in-plate array and the cucumber level indexes it. For
        // example, octopus 2 and cucumber 0 give upgrade2InPateSprites[0].
        if (table2OctopusUpgrade == 2)
        {
            itemInPlateImage = upgrade2InPateSprites[upgradeNumber];
        }
        else if (table2OctopusUpgrade == 1)
        {
            itemInPlateImage = upgrade1InPlateSprites[upgradeNumber];
        }
        else
        {
            itemInPlateImage = itemUpgradeInPlate[upgradeNumber];
        }

        // The set numbers are offset by one: level 2 uses animationOfCutting3, level 1 uses set 2,
        // and anything else uses set 1.
        if (upgradeNumber == 2)
        {
            for (int a = 0; a < animationOfCutting3.Length; a++)
            {
                animationOfCutting[a] = animationOfCutting3[a];
            }
        }
        else if (upgradeNumber == 1)
        {
            for (int a = 0; a < animationOfCutting2.Length; a++)
            {
                animationOfCutting[a] = animationOfCutting2[a];
            }
        }
        else
        {
            for (int a = 0; a < animationOfCutting1.Length; a++)
            {
                animationOfCutting[a] = animationOfCutting1[a];
            }
        }
    }

    public override void setPrice()
    {
        priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_2_SALAD_CUCUMBER;
    }

    public override void OnPointerClick(PointerEventData eventData)
    {
        if (isClickable)
        {
            if (!isInPlate)
            {
                if (!isWorking)
                {
                    isWorking = true;
                    GetComponent<Animation>().Play("Click Item");
                    setPrice();
                    // Stops any leftover cutting coroutine before starting a new one.
                    if (cuttingAnimation != null)
                    {
                        StopCoroutine(cuttingAnimation);
                    }

                    cuttingAnimation = StartCoroutine(cuttCucumber());
                }
            }
            else
            {
                itemManager.placeCucumberInPlate(gameObject);
            }

            // The tutorial turns off on every clickable tap, whichever branch ran.
            Tutorial.instance.offTutorial();
        }
    }


    IEnumerator cuttCucumber()
    {
        // Each frame shows for 0.5 s, so 4 frames take about 2 s before the copies spawn. An empty
        // set goes straight to spawning.
        int counter = 0;
        while (true)
        {
            if (counter < animationOfCutting.Length)
            {
                GetComponent<Image>().sprite = animationOfCutting[counter];
                counter++;
            }
            else
            {
                break;
            }

            yield return new WaitForSeconds(0.5f);
        }


        // Restores the raw sprite for the current level once cutting ends.
        transform.GetComponent<Image>().sprite = itemUpgradeRaw[upgradeNumber];
        // Every cut yields three copies. Each copy has its unlock particles off and the tray
        // sprite at native size before the manager seats it in the cucumber plate.
        for (int a = 0; a < 3; a++)
        {
            var item = Instantiate(gameObject, transform.position, Quaternion.identity);
            item.GetComponent<AdOns>().unlockParticles.SetActive(false);
            item.GetComponent<Image>().sprite = inTraySprite;
            item.GetComponent<Image>().SetNativeSize();
            itemManager.placeCucumberInCucumberPlate(item);
        }

        // Cleared only after all three copies are handed off, so the next tap can start a new cut.
        isWorking = false;
    }

    public void doFreePLate()
    {
        // Releases this cucumber's slot so the tray can reuse it.
        cucumberPlate.freeTray(placeNumber);
    }
}
