// Scene 2, restaurant 1 (gpNumber 0), on the shared restaurant of RestaurantScenes: Table1 and its
// managers; the steak and the shashlik (Table1_Steak, Table1_Tikka) with three stoves and three plates
// each; lettuce, tomato and the two sauces, which the level data unlocks (Table.unlockItemsbyLevel);
// the cake maker and the juicer with three holders each.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds restaurant 1 by adding Table1's own parts to the shared kitchen that
/// RestaurantScenes.Open returns. It passes the parts it creates, or their GameObjects, into local
/// arrays, then into the table's unlock data and the tutorial's hint list. Close must be the last
/// call.
/// </summary>
public static class Restaurant1
{
    public static void Build()
    {
        Kitchen k = RestaurantScenes.Open<Table1, Table1_StoveManager, Table1_PlateManager,
            Table1_ReadyToServeItemHolderManager, Table1_CustomerManager, Table1_ItemManager>();
        Table1_Steak steak = k.Item<Table1_Steak>("Steak");
        Table1_Tikka tikka = k.Item<Table1_Tikka>("Shashlik");
        GameObject[] steakStoves = new GameObject[3], tikkaStoves = new GameObject[3];
        GameObject[] steakPlates = new GameObject[3], tikkaPlates = new GameObject[3];
        // Index i is each part's unlock number, so stove and plate 0 unlock at upgrade count 0 and
        // the third ones at count 2.
        for (int i = 0; i < 3; i++)
        {
            steakStoves[i] = k.Stove<Table1_SteakStove>("SteakStove" + i, i).gameObject;
            tikkaStoves[i] = k.Stove<Table1_TikkaStove>("ShashlikStove" + i, i).gameObject;
            steakPlates[i] = k.Plate<Table1_SteakPlate>("SteakPlate" + i, i).gameObject;
            tikkaPlates[i] = k.Plate<Table1_TikkaPlate>("ShashlikPlate" + i, i).gameObject;
        }
        // Built inactive (false) so that they stay hidden until the level data unlocks them.
        Table1_Salad_Lettuce lettuce = k.Item<Table1_Salad_Lettuce>("Lettuce", false);
        Table1_Salad_Tomato tomato = k.Item<Table1_Salad_Tomato>("Tomato", false);
        Table1_Sauce_Brown brownSauce = k.Item<Table1_Sauce_Brown>("BrownSauce", false);
        Table1_Sauce_Red redSauce = k.Item<Table1_Sauce_Red>("RedSauce", false);

        Table1_CakeMaker cakeMaker = k.Maker<Table1_CakeMaker, Table1_Cake>("CakeMaker", "Cake", false);
        // Part fills every null Sprite[] field with four blanks, so these assignments replace
        // those blanks with 3, 6 and 9 sprites.
        cakeMaker.cake1CuttAnimation = Kit.Sprites("cake1CuttAnimation", 3);
        cakeMaker.cake2CuttAnimation = Kit.Sprites("cake2CuttAnimation", 6);
        cakeMaker.cake3CuttAnimation = Kit.Sprites("cake3CuttAnimation", 9);
        // Unlike the cake, the juice item is built shown (true); its fill starts empty and its
        // picture takes no raycasts.
        Table1_Juicer juicer = k.Maker<Table1_Juicer, Table1_Juice>("Juicer", "Juice", true);
        juicer.poringImages = Kit.Img("Pouring", juicer.gameObject, false);
        Kit.Img("Fill", juicer.readyToServeItem.gameObject).fillAmount = 0f;
        juicer.readyToServeItem.GetComponent<Image>().raycastTarget = false;
        GameObject[] cakeHolders = new GameObject[3], juiceHolders = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            cakeHolders[i] = k.Holder<Tabl1_CakeHolder>("CakeHolder" + i, i).gameObject;
            juiceHolders[i] = k.Holder<Tabl1_JuiceHolder>("JuiceHolder" + i, i).gameObject;
            juiceHolders[i].GetComponent<Image>().enabled = false;
        }

        k.table.tutorialLevel = GameConstants.levelNumberForTutorial[0];
        // Both unlock arrays have four entries in the same order, so index 0 pairs level 3 with
        // the lettuce.
        k.table.unlockItemTutorialLevels = new[] { 3, 4, 5, 7 };
        k.table.unlockItemsbyLevel = new[] { lettuce.gameObject, tomato.gameObject, brownSauce.gameObject, redSauce.gameObject };
        // Hints use index 0 of each array, the parts that unlock at upgrade count 0.
        k.tutorial.objectsForTutorial = new[]
        {
            steak.gameObject, steakStoves[0], steakPlates[0],
            tikka.gameObject, tikkaStoves[0], tikkaPlates[0],
            cakeMaker.gameObject, cakeHolders[0], juiceHolders[0],
            lettuce.gameObject, tomato.gameObject, brownSauce.gameObject, redSauce.gameObject, k.SideTarget,
        };
        // Close copies the kitchen's lists into the managers and fills empty manager fields under
        // the canvas, so any part added after this call would be missed.
        k.Close();
    }
}
