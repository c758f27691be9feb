// Scene 4, restaurant 3 (gpNumber 2), on the shared restaurant of RestaurantScenes: Table3 and its
// managers; the empanada with one fryer and three plates, its green and red sauces; the soup with three
// stoves and three plates, and what is cooked into it: chicken from the steamer (kept in its holder,
// which shows with the steamer), corn and tomato; the ice-cream maker with three cup holders (shown with
// the maker) and the mango, pistachio and strawberry toppings; the pie maker with three holders and the
// cream, mango and strawberry toppings; the juicer with three holders. The level data unlocks the
// steamer, chicken, soup, pie maker, pie, ice-cream maker, sauces and toppings (Table.unlockItemsbyLevel).
using UnityEngine;
using UnityEngine.UI;

public static class Restaurant3
{
    public static void Build()
    {
        Kitchen k = RestaurantScenes.Open<Table3, Table3_StoveManager, Table3_PlateManager,
            Table3_ReadyToServeItemHolderManager, Table3_CustomerManager, Table3_ItemManager>();
        Table3_Empanada empanada = k.Item<Table3_Empanada>("Empanada");
        Table3_EmpanadaFryer fryer = k.Stove<Table3_EmpanadaFryer>("EmpanadaFryer", 0);
        fryer.parentOfITem = Kit.Obj("Oil", fryer.gameObject).transform;
        fryer.isLocked = false;
        fryer.isFree = true;
        fryer.lockOfStove.SetActive(false);
        Table3_Soup soup = Pot<Table3_Soup>(k, "Soup");
        GameObject[] empanadaPlates = new GameObject[3], soupStoves = new GameObject[3], soupPlates = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            soupStoves[i] = k.Stove<Table3_SoupStove>("SoupStove" + i, i).gameObject;
            empanadaPlates[i] = k.Plate<Table3_EmpanadaPlate>("EmpanadaPlate" + i, i).gameObject;
            soupPlates[i] = k.Plate<Table3_SoupPlate>("SoupPlate" + i, i).gameObject;
        }
        Table3_Green_Sauce greenSauce = k.Item<Table3_Green_Sauce>("GreenSauce", false);
        Table3_Red_Sauce redSauce = k.Item<Table3_Red_Sauce>("EmpanadaRedSauce", false);
        Table3_Corn corn = k.Item<Table3_Corn>("Corn", false);
        Table3_Tomato tomato = k.Item<Table3_Tomato>("SoupTomato", false);

        // The steamer copies its chicken, which waits in the holder until it goes into a soup; the
        // chicken at the steamer itself takes no taps (the steamer turns them on for the copies).
        Table3_Steamer steamer = k.Part<Table3_Steamer>("Steamer");
        steamer.isClickable = true;
        steamer.timer = Kit.Img("Timer", steamer.gameObject, false).gameObject;
        Kit.Img("Fill", steamer.timer);
        steamer.unlockParticles = Kit.Obj("UnlockParticles", steamer.gameObject, false);
        k.makers.Add(steamer);
        Table3_Chicken chicken = k.Item<Table3_Chicken>("Chicken", false);
        chicken.transform.SetParent(steamer.transform);
        chicken.GetComponent<Image>().raycastTarget = false;
        steamer.chicken = chicken;
        Table3_ChickenHolder chickenHolder = k.Holder<Table3_ChickenHolder>("ChickenHolder", 0);
        chickenHolder.transform.SetParent(steamer.transform);
        chickenHolder.gameObject.SetActive(true);
        chickenHolder.isLocked = false;
        chickenHolder.onion = Kit.Img("Onion", chickenHolder.gameObject);
        Transform[] places = { k.Spot("Chicken0", chickenHolder.gameObject), k.Spot("Chicken1", chickenHolder.gameObject), k.Spot("Chicken2", chickenHolder.gameObject) };
        chickenHolder.positionOfItem = new Transform[3];
        chickenHolder.upgradePositions1 = new[] { places[0] };
        chickenHolder.upgradePositions2 = new[] { places[0], places[1] };
        chickenHolder.upgradePositions3 = places;

        Table3_Ice_Cream_Maker iceCreamMaker = k.Maker<Table3_Ice_Cream_Maker, Table3_Ice_Cream>("IceCreamMaker", "IceCream", false);
        iceCreamMaker.doorImage = Kit.Img("Door", iceCreamMaker.gameObject);
        iceCreamMaker.light = Kit.Img("Light", iceCreamMaker.gameObject, false);
        Table3_Mango mango = k.Item<Table3_Mango>("Mango", false);
        Table3_Pista pista = k.Item<Table3_Pista>("Pista", false);
        Table3_Strawberry strawberry = k.Item<Table3_Strawberry>("Strawberry", false);
        Table3_Pie_Maker pieMaker = k.Maker<Table3_Pie_Maker, Table3_Pie>("PieMaker", "Pie", false);
        pieMaker.smoke = Kit.Obj("Smoke", pieMaker.gameObject, false);
        pieMaker.readyToServeItem.unlockParticles = Kit.Obj("UnlockParticles", pieMaker.readyToServeItem.gameObject, false);
        Table3_Cream cream = k.Item<Table3_Cream>("Cream", false);
        Table3_PieMango pieMango = k.Item<Table3_PieMango>("PieMango", false);
        Table3_PieStrawberry pieStrawberry = k.Item<Table3_PieStrawberry>("PieStrawberry", false);
        // A double tap bins an ice cream or a pie: the copies' Buttons call their own counters.
        Kit.Wire(iceCreamMaker.readyToServeItem.gameObject, iceCreamMaker.readyToServeItem.increaseDoubleTapCounter);
        Kit.Wire(pieMaker.readyToServeItem.gameObject, pieMaker.readyToServeItem.increaseDoubleTapCounter);
        Table3_Juicer juicer = k.Maker<Table3_Juicer, Table3_Juice>("Juicer", "Juice", true);
        Image juice = juicer.readyToServeItem.GetComponent<Image>();
        juice.fillAmount = 0f;
        juice.raycastTarget = false;
        GameObject[] iceCreamHolders = new GameObject[3], pieHolders = new GameObject[3], juiceHolders = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            iceCreamHolders[i] = k.Holder<Table3_Ice_Cream_CupHolder>("IceCreamHolder" + i, i).gameObject;
            iceCreamHolders[i].transform.SetParent(iceCreamMaker.transform);
            pieHolders[i] = k.Holder<Table3_PieHolder>("PieHolder" + i, i).gameObject;
            pieHolders[i].GetComponent<Image>().enabled = false;
            juiceHolders[i] = k.Holder<Table3_JuiceHolder>("JuiceHolder" + i, i).gameObject;
        }

        k.table.tutorialLevel = GameConstants.levelNumberForTutorial[2];
        k.table.unlockItemTutorialLevels = new[] { 43, 45, 46, 48, 49, 51, 53, 55, 57, 59 };
        k.table.unlockItemsbyLevel = new[]
        {
            steamer.gameObject, chicken.gameObject, soup.gameObject, pieMaker.gameObject, pieMaker.readyToServeItem.gameObject,
            iceCreamMaker.gameObject, greenSauce.gameObject, cream.gameObject, pista.gameObject, corn.gameObject,
            redSauce.gameObject, pieMango.gameObject, mango.gameObject,
        };
        k.tutorial.objectsForTutorial = new[]
        {
            empanada.gameObject, fryer.gameObject, empanadaPlates[0], juiceHolders[0],
            steamer.gameObject, soup.gameObject, chickenHolder.gameObject, soupStoves[0], soupPlates[0],
            greenSauce.gameObject, redSauce.gameObject, corn.gameObject, tomato.gameObject,
            pista.gameObject, mango.gameObject, strawberry.gameObject, cream.gameObject, pieMango.gameObject, pieStrawberry.gameObject,
            iceCreamMaker.gameObject, iceCreamHolders[0], pieMaker.gameObject, pieHolders[0],
        };
        k.Close();
    }

    /// <summary>A raw item cooked in a pot (Kitchen.Item with the liquid effect in place of the fire):
    /// its cooked picture (child 0), both with the liquid effect the soup stove turns on.</summary>
    static T Pot<T>(Kitchen k, string name) where T : CookingItem, new()
    {
        T item = k.Part<T>(name, null, false);
        item.gameObject.AddComponent<Animation>();
        item.gameObject.AddComponent<_2dxFX_Liquid>().enabled = false;
        item.isClickable = true;
        Image cooked = Kit.Img("Cooked", item.gameObject);
        cooked.color = new Color(1, 1, 1, 0);
        cooked.gameObject.AddComponent<_2dxFX_Liquid>().enabled = false;
        item.unlockParticles = Kit.Obj("UnlockParticles", item.gameObject, false);
        k.items.Add(item);
        return item;
    }
}
