using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

public class Table3_Chicken : Table3_CookingItem
{
    public Table3_ChickenHolder table3_ChickenHolder;
    public int aquireNumber = 0;
    /// <summary>
    /// The saved steamer level picks the raw, plate and cooking sprites; levels other than 1 or 2
    /// use set 0.
    /// </summary>
    public override void upgradeItems()
    {
        DoActiveItems();
        upgradeNumber = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable3ChickenSteamer);
        transform.GetComponent<Image>().sprite = itemUpgradeRaw[upgradeNumber];
        itemInPlateImage = itemUpgradeInPlate[upgradeNumber];
        // The copy loops go by imagesTransforamtion's length, so each upgrade set must be at least
        // that long.
        if (upgradeNumber == 2)
        {
            for (int a = 0; a < imagesTransforamtion.Length; a++)
            {
                imagesTransforamtion[a] = upgraded2Images[a];
            }
        }
        else if (upgradeNumber == 1)
        {
            for (int a = 0; a < imagesTransforamtion.Length; a++)
            {
                imagesTransforamtion[a] = Upgraded1Images[a];
            }
        }
        else
        {
            for (int a = 0; a < imagesTransforamtion.Length; a++)
            {
                imagesTransforamtion[a] = Upgraded0mages[a];
            }
        }
        priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_3_CHICKEN;
        nameOfItem = GameConstants.table3Chicken;
    }

    public override void OnPointerClick(PointerEventData eventData)
    {
        // Only raw food can go to a stove; cooked or burnt chicken is ignored here.
        if (isClickable && !isBurnt && !isCooked)
        {
            if (!HastutorialRun)
            {
                // The tutorial is turned off only once per chicken.
                HastutorialRun = true;
                Tutorial.instance.offTutorial();
            }
            transform.localScale = new Vector3(1, 1, 1);
            GetComponent<Animation>().Stop();
            setPrice();
            unlockParticles.SetActive(false);
            itemManager.assignMeatToStove(gameObject);
        }
        else
        {
            // The click animation plays only on taps that do not send the chicken to a stove.
            GetComponent<Animation>().Play("Click Item");
        }
    }
    public override void setPrice()
    {
        priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_3_CHICKEN;
    }

    /// <summary>
    /// Frees the holder slot this chicken took, by its aquireNumber.
    /// </summary>
    public void releaseHolder()
    {
        table3_ChickenHolder.releasePosition(aquireNumber);
    }
}
