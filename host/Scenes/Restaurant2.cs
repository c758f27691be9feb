// Scene 3, restaurant 2 (gpNumber 1), on the shared restaurant of RestaurantScenes: Table2 and its
// managers; the octopus and the lobster (Table2_Octopus, Table2_Lobster) with three stoves and three
// plates each; the cucumber, its cutting tray (Table2_Cucumber_Plate), the white sauce, the onion and
// the pasta, which the level data unlocks (Table.unlockItemsbyLevel); the vegetable-cup maker with
// three cup holders, and the jug, which fills the glass standing in each of three juice holders.
using UnityEngine;
using UnityEngine.UI;

public static class Restaurant2
{
    public static void Build()
    {
        Kitchen k = RestaurantScenes.Open<Table2, Table2_StoveManager, Table2_PlateManager,
            Table2_ReadyToServeItemHolderManager, Table2_CustomerManager, Table2_ItemManager>();
        Table2_Octopus octopus = k.Item<Table2_Octopus>("Octopus");
        Table2_Lobster lobster = k.Item<Table2_Lobster>("Lobster");
        GameObject[] octopusStoves = new GameObject[3], lobsterStoves = new GameObject[3];
        GameObject[] octopusPlates = new GameObject[3], lobsterPlates = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            octopusStoves[i] = k.Stove<Table2_OctopusStove>("OctopusStove" + i, i).gameObject;
            Table2_LobsterStove lobsterStove = k.Stove<Table2_LobsterStove>("LobsterStove" + i, i);
            lobsterStove.pan = Kit.Img("Pan", lobsterStove.gameObject, false).gameObject;
            lobsterStoves[i] = lobsterStove.gameObject;
            octopusPlates[i] = k.Plate<Table2_OctopusPlate>("OctopusPlate" + i, i).gameObject;
            lobsterPlates[i] = k.Plate<Table2_LobsterPlate>("LobsterPlate" + i, i).gameObject;
        }
        Table2_Salad_Cucumber cucumber = k.Item<Table2_Salad_Cucumber>("Cucumber", false);
        Table2_Cucumber_Plate tray = CucumberTray(k);
        cucumber.cucumberPlate = tray;
        Table2_Sauce_White whiteSauce = k.Item<Table2_Sauce_White>("WhiteSauce", false);
        Table2_Salad_Onion onion = k.Item<Table2_Salad_Onion>("Onion", false);
        Table2_Pasta pasta = k.Item<Table2_Pasta>("Pasta", false);

        Table2_Vegi_CupMaker vegiCupMaker = k.Maker<Table2_Vegi_CupMaker, Table2_VegiCup>("VegiCupMaker", "VegiCup", false);
        vegiCupMaker.topImage = Kit.Img("Top", vegiCupMaker.gameObject);
        vegiCupMaker.baseImage = Kit.Img("Base", vegiCupMaker.gameObject);
        vegiCupMaker.handlePress = Kit.Img("Handle", vegiCupMaker.gameObject);
        vegiCupMaker.vegiAnimation = Kit.Img("Vegetables", vegiCupMaker.gameObject).gameObject.AddComponent<Animation>();
        Table2_Jug jug = Jug(k);
        GameObject[] cupHolders = new GameObject[3], juiceHolders = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            cupHolders[i] = k.Holder<Table2_Vegi_CupHolder>("VegiCupHolder" + i, i).gameObject;
            juiceHolders[i] = JuiceHolder(k, i).gameObject;
        }

        ((Table2)k.table).tableJug = jug;
        k.table.tutorialLevel = GameConstants.levelNumberForTutorial[1];
        k.table.unlockItemTutorialLevels = new[] { 23, 24, 25, 27 };
        k.table.unlockItemsbyLevel = new[] { cucumber.gameObject, tray.gameObject, whiteSauce.gameObject, onion.gameObject, pasta.gameObject };
        k.tutorial.objectsForTutorial = new[]
        {
            octopus.gameObject, octopusStoves[0], octopusPlates[0],
            lobster.gameObject, lobsterStoves[0], lobsterPlates[0],
            vegiCupMaker.gameObject, cupHolders[0], juiceHolders[0],
            cucumber.gameObject, tray.gameObject, whiteSauce.gameObject, onion.gameObject, pasta.gameObject,
        };
        k.Close();
    }

    /// <summary>The tray the cut cucumber's three slices wait on (a plate of its own, shown once the
    /// level data unlocks it by its name).</summary>
    static Table2_Cucumber_Plate CucumberTray(Kitchen k)
    {
        Table2_Cucumber_Plate tray = k.Part<Table2_Cucumber_Plate>("CucumberPlate", null, false);
        tray.gameObject.AddComponent<Animation>();
        tray.isClickable = true;
        tray.positions = new Transform[3];
        for (int i = 0; i < 3; i++) tray.positions[i] = k.Spot("Position" + i, tray.gameObject);
        tray.isfree = new[] { true, true, true };
        tray.parentOfItems = Kit.Obj("Items", tray.gameObject).transform;
        k.plates.Add(tray);
        return tray;
    }

    /// <summary>The jug: a machine (so instant cooking reaches it) that moves to a glass, pours with
    /// its pouring picture and timer, and goes back to its place.</summary>
    static Table2_Jug Jug(Kitchen k)
    {
        Table2_Jug jug = k.Part<Table2_Jug>("Jug");
        jug.originalPosition = k.Spot("JugPlace", k.counter);
        jug.transform.position = jug.originalPosition.position;
        jug.timer = Kit.Img("Timer", jug.gameObject, false).gameObject;
        Kit.Img("Fill", jug.timer);
        jug.pouringImages = Kit.Img("Pouring", jug.gameObject, false);
        k.makers.Add(jug);
        return jug;
    }

    /// <summary>A juice holder with its glass ("Juice": child 0 the fill, child 1 the glass picture,
    /// and the place the jug pours from).</summary>
    static Table2_JuiceHolder JuiceHolder(Kitchen k, int i)
    {
        Table2_JuiceHolder holder = k.Holder<Table2_JuiceHolder>("JuiceHolder" + i, i);
        Table2_Juice glass = k.Part<Table2_Juice>("Juice", holder.gameObject);
        glass.transform.position = holder.transform.position;
        glass.gameObject.AddComponent<Animation>();
        glass.isClickable = true;
        Kit.Img("Fill", glass.gameObject).fillAmount = 0f;
        Kit.Img("Glass", glass.gameObject);
        glass.positionOfJug = k.Spot("JugPosition", glass.gameObject);
        glass.readyToserveItemHolder = holder;
        holder.glass = glass;
        return holder;
    }
}
