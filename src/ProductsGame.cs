using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The menus of the three restaurants and the pictures of their order bubbles. A dish is an id and
/// the list of its ingredient names, the GameConstants item keys that a plate, cup or holder puts
/// into orderNames. Ids that the tutorial knows ("T1_A1" ...) are the ids of the dishes it teaches,
/// so a tutorial customer's order starts its hints.
/// </summary>
public class ProductsGame : MonoBehaviour
{
    public static ProductsGame instance;

    /// <summary>
    /// Order pictures. The *Upgrade.cs files set most of them to the upgraded look; the plate ones
    /// come only from the scene.
    /// </summary>
    [Header("Table 1 Order Images")]
    public Sprite table1SteakPlateSprite;
    public Sprite table1TikkaPlateSprite;
    public Sprite table1SteakSprite;
    public Sprite table1TikkaSprite;
    public Sprite table1SaladCucumberSprite;
    public Sprite table1SaladTomatoSprite;
    public Sprite table1SauceBrownSprite;
    public Sprite table1SauceRedSprite;
    public Sprite table1CakeSprite;
    public Sprite table1juiceSprite;

    [Header("Table 2 Order Images")]
    public Sprite table2OctopusPlateSprite;
    public Sprite table2LobsterPlateSprite;
    public Sprite table2OctopusSprite;
    public Sprite table2LobsterSprite;
    public Sprite table2SaladCucumberSprite;
    public Sprite table2SaladOnionsSprite;
    public Sprite table2PastaSprite;
    public Sprite table2SauceWhiteSprite;
    public Sprite table2VegiCupSprite;
    public Sprite table2juiceSprite;

    [Header("Table 3 Order Images")]
    public Sprite table3EmpanadaPlateSprite;
    public Sprite table3SoupPlateSprite;
    public Sprite table3EmpanadaSprite;
    public Sprite table3GreenSauceSprite;
    public Sprite table3RedSauceSprite;
    public Sprite table3ChickenSprite;
    public Sprite table3CornSprite;
    public Sprite table3TomatoSprite;
    public Sprite table3IceCreamSprite;
    public Sprite table3PistaSprite;
    public Sprite table3MangoSprite;
    public Sprite table3StrawberrySprite;
    public Sprite table3PieSprite;
    public Sprite table3CreamSprite;
    public Sprite table3PieMangoSprite;
    public Sprite table3PieStrawberrySprite;
    public Sprite table3juiceSprite;

    /// <summary>
    /// Restaurant 1. A plate holds its own name and the main item's, then at most one of each of
    /// its two add-ons (steak: lettuce, brown sauce; tikka: tomato, red sauce). Cake and juice are
    /// one name each.
    /// </summary>
    Dictionary<string, List<string>> table1Products = new Dictionary<string, List<string>>()
    {
        { "T1_A1", new List<string>() { GameConstants.table1SteakPlate, GameConstants.table1Steak } },
        { "T1_A2", new List<string>() { GameConstants.table1SteakPlate, GameConstants.table1Steak, GameConstants.table1Cucumber } },
        { "T1_A3", new List<string>() { GameConstants.table1SteakPlate, GameConstants.table1Steak, GameConstants.table1Cucumber, GameConstants.table1BrownSauce } },
        { "T1_A4", new List<string>() { GameConstants.table1SteakPlate, GameConstants.table1Steak, GameConstants.table1BrownSauce } },
        { "T1_B1", new List<string>() { GameConstants.table1TikkaPlate, GameConstants.table1Tikka } },
        { "T1_B2", new List<string>() { GameConstants.table1TikkaPlate, GameConstants.table1Tikka, GameConstants.table1Tomato } },
        { "T1_B3", new List<string>() { GameConstants.table1TikkaPlate, GameConstants.table1Tikka, GameConstants.table1Tomato, GameConstants.table1RedSauce } },
        { "T1_B4", new List<string>() { GameConstants.table1TikkaPlate, GameConstants.table1Tikka, GameConstants.table1RedSauce } },
        { "T1_C1", new List<string>() { GameConstants.table1Cake } },
        { "T1_D1", new List<string>() { GameConstants.table1Juice } }
    };

    /// <summary>
    /// Restaurant 2. Octopus plate add-ons: cucumber, onion; lobster plate add-ons: pasta, white
    /// sauce. Vegetable cup and juice are one name each.
    /// </summary>
    Dictionary<string, List<string>> table2Products = new Dictionary<string, List<string>>()
    {
        { "T2_A1", new List<string>() { GameConstants.table2OcopusPlate, GameConstants.table2Octopus } },
        { "T2_A2", new List<string>() { GameConstants.table2OcopusPlate, GameConstants.table2Octopus, GameConstants.table2Cucumber } },
        { "T2_A3", new List<string>() { GameConstants.table2OcopusPlate, GameConstants.table2Octopus, GameConstants.table2Cucumber, GameConstants.table2Onion } },
        { "T2_A4", new List<string>() { GameConstants.table2OcopusPlate, GameConstants.table2Octopus, GameConstants.table2Onion } },
        { "T2_B1", new List<string>() { GameConstants.table2LobsterPlate, GameConstants.table2Lobster } },
        { "T2_B2", new List<string>() { GameConstants.table2LobsterPlate, GameConstants.table2Lobster, GameConstants.table2SauceWhite } },
        { "T2_B3", new List<string>() { GameConstants.table2LobsterPlate, GameConstants.table2Lobster, GameConstants.table2Pasta, GameConstants.table2SauceWhite } },
        { "T2_B4", new List<string>() { GameConstants.table2LobsterPlate, GameConstants.table2Lobster, GameConstants.table2Pasta } },
        { "T2_C1", new List<string>() { GameConstants.table2VegiCup } },
        { "T2_D1", new List<string>() { GameConstants.table2Juice } }
    };

    /// <summary>
    /// Restaurant 3. Empanada plate add-ons: green sauce, red sauce. A soup plate records its own
    /// name and the one add-on cooked into the soup (chicken, corn or tomato), not the soup. An
    /// ice cream takes one topping at most; a pie takes each of its three toppings once.
    /// </summary>
    Dictionary<string, List<string>> table3Products = new Dictionary<string, List<string>>()
    {
        { "T3_A1", new List<string>() { GameConstants.table3EmpanadaPlate, GameConstants.table3Empanada } },
        { "T3_A2", new List<string>() { GameConstants.table3EmpanadaPlate, GameConstants.table3Empanada, GameConstants.table3GreenSauce } },
        { "T3_A3", new List<string>() { GameConstants.table3EmpanadaPlate, GameConstants.table3Empanada, GameConstants.table3GreenSauce, GameConstants.table3RedSauce } },
        { "T3_A4", new List<string>() { GameConstants.table3EmpanadaPlate, GameConstants.table3Empanada, GameConstants.table3RedSauce } },
        { "T3_B1", new List<string>() { GameConstants.table3SoupPlate, GameConstants.table3Chicken } },
        { "T3_B2", new List<string>() { GameConstants.table3SoupPlate, GameConstants.table3Corn } },
        { "T3_B3", new List<string>() { GameConstants.table3SoupPlate, GameConstants.table3Tomato } },
        { "T3_C1", new List<string>() { GameConstants.table3IceCream } },
        { "T3_C2", new List<string>() { GameConstants.table3IceCream, GameConstants.table3Pista } },
        { "T3_C3", new List<string>() { GameConstants.table3IceCream, GameConstants.table3Mango } },
        { "T3_C4", new List<string>() { GameConstants.table3IceCream, GameConstants.table3Strawberry } },
        { "T3_D1", new List<string>() { GameConstants.table3Pie } },
        { "T3_D2", new List<string>() { GameConstants.table3Pie, GameConstants.table3Cream } },
        { "T3_D3", new List<string>() { GameConstants.table3Pie, GameConstants.table3PieMango } },
        { "T3_D4", new List<string>() { GameConstants.table3Pie, GameConstants.table3PieStrawberry } },
        { "T3_D5", new List<string>() { GameConstants.table3Pie, GameConstants.table3Cream, GameConstants.table3PieMango } },
        { "T3_D6", new List<string>() { GameConstants.table3Pie, GameConstants.table3Cream, GameConstants.table3PieStrawberry } },
        { "T3_D7", new List<string>() { GameConstants.table3Pie, GameConstants.table3PieMango, GameConstants.table3PieStrawberry } },
        { "T3_D8", new List<string>() { GameConstants.table3Pie, GameConstants.table3Cream, GameConstants.table3PieMango, GameConstants.table3PieStrawberry } },
        { "T3_E1", new List<string>() { GameConstants.table3Juice } }
    };

    /// <summary>
    /// Pictures of the restaurant last made ready by loadTableStuff, by ingredient name.
    /// </summary>
    Dictionary<string, Sprite> spritesOfTable = new Dictionary<string, Sprite>();
    int loadedTable = -1;

    /// <summary>
    /// The first instance becomes the shared one, and any later copy is destroyed.
    /// </summary>
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// Each returns the id of the dish made of exactly these names, in any order, or string.Empty
    /// (what an empty plate holds) when they make no dish, so no customer's order matches.
    /// </summary>
    public string findIdsOfTable1(List<string> orderNames)
    {
        return findId(table1Products, orderNames);
    }

    public string findIdsOfTable2(List<string> orderNames)
    {
        return findId(table2Products, orderNames);
    }

    public string findIdsOfTable3(List<string> orderNames)
    {
        return findId(table3Products, orderNames);
    }

    /// <summary>
    /// A dish's names are all different, so equal counts and every dish name found in orderNames
    /// mean the same names.
    /// </summary>
    string findId(Dictionary<string, List<string>> products, List<string> orderNames)
    {
        foreach (KeyValuePair<string, List<string>> product in products)
        {
            if (product.Value.Count == orderNames.Count && product.Value.TrueForAll(orderNames.Contains))
            {
                return product.Key;
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// The ingredient names of a dish of restaurant gpNumber (0, 1, 2), plate first, then the main
    /// item, then the add-ons; the order bubble shows one picture for each.
    /// </summary>
    public List<string> getIngridientsList(string id, int gpNumber)
    {
        return productsOfTable(gpNumber)[id];
    }

    Dictionary<string, List<string>> productsOfTable(int gpNumber)
    {
        if (gpNumber == 0)
        {
            return table1Products;
        }
        else if (gpNumber == 1)
        {
            return table2Products;
        }
        return table3Products;
    }

    /// <summary>
    /// The order picture of an ingredient. The restaurant's pictures are made ready first when
    /// another restaurant's (or none) were the last ones loaded.
    /// </summary>
    public Sprite getSprite(string ingridientName, int gpNumber)
    {
        if (loadedTable != gpNumber)
        {
            loadTableStuff(gpNumber);
        }
        return spritesOfTable[ingridientName];
    }

    /// <summary>
    /// Called before a restaurant is played, after the upgrades have set their pictures: takes the
    /// current picture of every ingredient of that restaurant's menu.
    /// </summary>
    public void loadTableStuff(int gpNumber)
    {
        loadedTable = gpNumber;
        spritesOfTable.Clear();
        if (gpNumber == 0)
        {
            spritesOfTable.Add(GameConstants.table1SteakPlate, table1SteakPlateSprite);
            spritesOfTable.Add(GameConstants.table1TikkaPlate, table1TikkaPlateSprite);
            spritesOfTable.Add(GameConstants.table1Steak, table1SteakSprite);
            spritesOfTable.Add(GameConstants.table1Tikka, table1TikkaSprite);
            spritesOfTable.Add(GameConstants.table1Cucumber, table1SaladCucumberSprite);
            spritesOfTable.Add(GameConstants.table1Tomato, table1SaladTomatoSprite);
            spritesOfTable.Add(GameConstants.table1BrownSauce, table1SauceBrownSprite);
            spritesOfTable.Add(GameConstants.table1RedSauce, table1SauceRedSprite);
            spritesOfTable.Add(GameConstants.table1Cake, table1CakeSprite);
            spritesOfTable.Add(GameConstants.table1Juice, table1juiceSprite);
        }
        else if (gpNumber == 1)
        {
            spritesOfTable.Add(GameConstants.table2OcopusPlate, table2OctopusPlateSprite);
            spritesOfTable.Add(GameConstants.table2LobsterPlate, table2LobsterPlateSprite);
            spritesOfTable.Add(GameConstants.table2Octopus, table2OctopusSprite);
            spritesOfTable.Add(GameConstants.table2Lobster, table2LobsterSprite);
            spritesOfTable.Add(GameConstants.table2Cucumber, table2SaladCucumberSprite);
            spritesOfTable.Add(GameConstants.table2Onion, table2SaladOnionsSprite);
            spritesOfTable.Add(GameConstants.table2Pasta, table2PastaSprite);
            spritesOfTable.Add(GameConstants.table2SauceWhite, table2SauceWhiteSprite);
            spritesOfTable.Add(GameConstants.table2VegiCup, table2VegiCupSprite);
            spritesOfTable.Add(GameConstants.table2Juice, table2juiceSprite);
        }
        else
        {
            spritesOfTable.Add(GameConstants.table3EmpanadaPlate, table3EmpanadaPlateSprite);
            spritesOfTable.Add(GameConstants.table3SoupPlate, table3SoupPlateSprite);
            spritesOfTable.Add(GameConstants.table3Empanada, table3EmpanadaSprite);
            spritesOfTable.Add(GameConstants.table3GreenSauce, table3GreenSauceSprite);
            spritesOfTable.Add(GameConstants.table3RedSauce, table3RedSauceSprite);
            spritesOfTable.Add(GameConstants.table3Chicken, table3ChickenSprite);
            spritesOfTable.Add(GameConstants.table3Corn, table3CornSprite);
            spritesOfTable.Add(GameConstants.table3Tomato, table3TomatoSprite);
            spritesOfTable.Add(GameConstants.table3IceCream, table3IceCreamSprite);
            spritesOfTable.Add(GameConstants.table3Pista, table3PistaSprite);
            spritesOfTable.Add(GameConstants.table3Mango, table3MangoSprite);
            spritesOfTable.Add(GameConstants.table3Strawberry, table3StrawberrySprite);
            spritesOfTable.Add(GameConstants.table3Pie, table3PieSprite);
            spritesOfTable.Add(GameConstants.table3Cream, table3CreamSprite);
            spritesOfTable.Add(GameConstants.table3PieMango, table3PieMangoSprite);
            spritesOfTable.Add(GameConstants.table3PieStrawberry, table3PieStrawberrySprite);
            spritesOfTable.Add(GameConstants.table3Juice, table3juiceSprite);
        }
    }
}
