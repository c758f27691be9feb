/*
 * Keeps the game's numbers in one object that survives scene loads. Every wallet, boost, price and
 * timer value lives in PlayerPrefs under a GameConstants key and is read afresh on each get, so no
 * cached copy can fall out of step with it. The wallet and boost properties add whatever is
 * assigned and the SUBTRACT methods take it away, while the price and timer properties overwrite.
 * The level fields are plain fields that initializeData fills, so it must run before anything
 * reads the targets or orders; until then they hold their defaults or the last level loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LitJson;
using UnityEngine;

/// <summary>
/// The game's economy, kept across scenes: the saved ints behind the GameConstants keys, the
/// wallet and boost stocks, each item's serving price and each stove's or machine's time, the
/// boost packs the shop sells, and the targets and orders of the level being played, read from
/// LevelData.json, which the build copies beside the game's assembly.
/// </summary>
public class GameEconomy : MonoBehaviour
{
    /// <summary>
    /// Claimed by the first GameEconomy whose Awake runs; it is not cleared again, so it keeps
    /// pointing at that surviving object.
    /// </summary>
    public static GameEconomy instance;

    /// <summary>
    /// Written by initializeData and kept across scene loads, so it still names the last level
    /// chosen until the next call.
    /// </summary>
    [Header("Selected Level")]
    public int levelNumber;
    public int subLevelNumber; // 0 to 2
    public int gpNumber; // restaurant 0 to 2, its scene is gpNumber + 2
    public int targetTime; // seconds, 0 means no clock
    public int targetDishes;
    public int targetThumbsUp;
    public int targetCoins;
    public int targetKeys; // 1 when this sub-level gives the level's key
    public int keyNumber; // the sub-level that gives the key
    /// <summary>
    /// Taken from the matching entry's "customerTime" value; nothing in this class reads it
    /// afterwards.
    /// </summary>
    public int targetCustomerTime;
    /// <summary>
    /// Read from the entry's "customers" value, separately from levelDataList, whose count comes
    /// from the entry's "orders" array instead.
    /// </summary>
    public int totalCustomerOfLevel;
    public int sideTarget; // index into GameConstants.sideTargetText, 0 for none
    /// <summary>
    /// Indexes into the restaurant's Table.unlockItemsbyLevel, given on the first sub-level of the
    /// level that brings the items. The level data unlocks, in this order: restaurant 1: 0 cucumber
    /// (level 3), 1 tomato (4), 2 brown sauce (5), 3 red sauce (7); restaurant 2: 0 cucumber, 1
    /// cucumber plate (23), 2 white sauce (24), 3 onion (25), 4 pasta (27); restaurant 3: 0 steamer,
    /// 1 chicken, 2 soup (43), 3 pie maker, 4 pie (45), 5 ice cream maker (46), 6 green sauce (48),
    /// 7 cream (49), 8 pista (51), 9 corn (53), 10 red sauce (55), 11 pie mango (57), 12 mango (59).
    /// </summary>
    public int[] unlockItemNumbers = new int[0];
    /// <summary>
    /// Replaced only when initializeData finds the matching entry, so a level with no matching
    /// entry keeps the previous level's orders.
    /// </summary>
    public List<List<string>> levelDataList = new List<List<string>>(); // one list of dish ids per customer

    /// <summary>
    /// Side targets that disposing, burning and an angry customer break. They are the indexes of
    /// GameConstants.sideTargetText, which Table.setSideTargetStatus compares with sideTarget.
    /// </summary>
    [Header("Side Targets")]
    public int customerAngryStatusNumber = 1;
    /// <summary>
    /// These are public serialized fields, so values set on the object in the scene take the place
    /// of these initializers.
    /// </summary>
    public int burnStatusNumber = 2;
    public int binStatusNumber = 3;

    /// <summary>
    /// Boosts in one pack and the pack's price in gems.
    /// </summary>
    [Header("Boost Packs")]
    public int instantBoostPack = 3;
    public int noBurntBoostPack = 3;
    public int noAngryBoostPack = 3;
    public int doubeleCoinsBoostPack = 3;
    /// <summary>
    /// Each price pairs with the pack field of the same name: 30 gems buy 3 instant cook boosts, 10
    /// gems a boost, while 50 gems buy 3 double coins boosts.
    /// </summary>
    public int priceOfInstantBoostPack = 30;
    public int priceOfNoBurntBoostPack = 30;
    public int priceOfNoAngryBoostPack = 40;
    public int priceOfDoubeleCoinsBoostPack = 50;

    /// <summary>
    /// A later copy of this object, for example one built when its scene loads again, destroys
    /// itself, so the first object and its level fields stay in charge.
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
        // Without this the level chosen by initializeData would be lost when the next scene loads,
        // since the fields live on this object and not in PlayerPrefs.
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// The saved int behind a key, 0 when it was never written. It is the same value that
    /// PlayerPrefs.GetInt reads, so both ways meet.
    /// </summary>
    public int getPreffrenceValue(string key)
    {
        return PlayerPrefs.GetInt(key, 0);
    }

    public void setPreffrenceValue(string key, int value)
    {
        // PlayerPrefs.SetInt keeps the value in memory; Unity writes it to disk on
        // PlayerPrefs.Save or on a normal quit, and no method here calls Save.
        PlayerPrefs.SetInt(key, value);
    }

    #region Wallet

    /// <summary>
    /// Every setter in this region adds to the saved value instead of replacing it: with 5 saved,
    /// assigning 3 makes the getter return 8. The SUBTRACT methods take their value away.
    /// </summary>
    public int SET_GET_TOTAL_COINS_OF_GAME
    {
        get { return PlayerPrefs.GetInt(GameConstants.totalCoins, 0); }
        // The assigned value is added to what is stored, so compound assignment counts twice: with
        // 100 coins saved, "SET_GET_TOTAL_COINS_OF_GAME += 5" reads 100, assigns 105, and stores
        // 205. Plain assignment of 5 is the way to add 5, and assigning a negative number
        // subtracts.
        set { PlayerPrefs.SetInt(GameConstants.totalCoins, (PlayerPrefs.GetInt(GameConstants.totalCoins, 0) + value)); }
    }
    public int SET_GET_TOTAL_GEMS_OF_GAME
    {
        get { return PlayerPrefs.GetInt(GameConstants.totalGems, 0); }
        set { PlayerPrefs.SetInt(GameConstants.totalGems, (PlayerPrefs.GetInt(GameConstants.totalGems, 0) + value)); }
    }
    public int SET_GET_TOTAL_ENERGY_OF_GAME
    {
        get { return PlayerPrefs.GetInt(GameConstants.totalEnergy, 0); }
        set { PlayerPrefs.SetInt(GameConstants.totalEnergy, (PlayerPrefs.GetInt(GameConstants.totalEnergy, 0) + value)); }
    }
    public int SET_GET_TOTAL_CUPCAKE_OF_GAME
    {
        get { return PlayerPrefs.GetInt(GameConstants.totalCupCakes, 0); }
        set { PlayerPrefs.SetInt(GameConstants.totalCupCakes, (PlayerPrefs.GetInt(GameConstants.totalCupCakes, 0) + value)); }
    }
    /// <summary>
    /// The boost stocks follow the same adding rule; auto serve has a stock here but no pack size
    /// or gem price among the Boost Packs fields.
    /// </summary>
    public int SET_GET_TOTAL_BOOST_INSTANT_COOK
    {
        get { return PlayerPrefs.GetInt(GameConstants.numberOfInstantCookBoosts, 0); }
        set { PlayerPrefs.SetInt(GameConstants.numberOfInstantCookBoosts, (PlayerPrefs.GetInt(GameConstants.numberOfInstantCookBoosts, 0) + value)); }
    }
    public int SET_GET_TOTAL_BOOST_NO_BURN
    {
        get { return PlayerPrefs.GetInt(GameConstants.numberOfNoBurnBoosts, 0); }
        set { PlayerPrefs.SetInt(GameConstants.numberOfNoBurnBoosts, (PlayerPrefs.GetInt(GameConstants.numberOfNoBurnBoosts, 0) + value)); }
    }
    public int SET_GET_TOTAL_BOOST_NO_CUSTOMER_ANGRY
    {
        get { return PlayerPrefs.GetInt(GameConstants.numberOfCustomerBoosts, 0); }
        set { PlayerPrefs.SetInt(GameConstants.numberOfCustomerBoosts, (PlayerPrefs.GetInt(GameConstants.numberOfCustomerBoosts, 0) + value)); }
    }
    public int SET_GET_TOTAL_BOOST_DOUBLE_COINS
    {
        get { return PlayerPrefs.GetInt(GameConstants.numberOfDoubleCoinsBoosts, 0); }
        set { PlayerPrefs.SetInt(GameConstants.numberOfDoubleCoinsBoosts, (PlayerPrefs.GetInt(GameConstants.numberOfDoubleCoinsBoosts, 0) + value)); }
    }
    public int SET_GET_TOTAL_BOOST_AUTO_SERVE_CUSTOMER
    {
        get { return PlayerPrefs.GetInt(GameConstants.numberOfAutoServeCustomerBoosts, 0); }
        set { PlayerPrefs.SetInt(GameConstants.numberOfAutoServeCustomerBoosts, (PlayerPrefs.GetInt(GameConstants.numberOfAutoServeCustomerBoosts, 0) + value)); }
    }

    /// <summary>
    /// The balance is not checked here: with 20 coins saved, subtracting 30 stores -10, so a caller
    /// that must not go below zero compares with the getter first.
    /// </summary>
    public void SUBTRACT_TOTAL_COINS_OF_GAME(int value)
    {
        PlayerPrefs.SetInt(GameConstants.totalCoins, (PlayerPrefs.GetInt(GameConstants.totalCoins, 0) - value));
    }
    public void SUBTRACT_TOTAL_GEMS_OF_GAME(int value)
    {
        PlayerPrefs.SetInt(GameConstants.totalGems, (PlayerPrefs.GetInt(GameConstants.totalGems, 0) - value));
    }
    public void SUBTRACT_TOTAL_ENERGY_OF_GAME(int value)
    {
        PlayerPrefs.SetInt(GameConstants.totalEnergy, (PlayerPrefs.GetInt(GameConstants.totalEnergy, 0) - value));
    }
    public void SUBTRACT_TOTAL_CUPCAKE_OF_GAME(int value)
    {
        PlayerPrefs.SetInt(GameConstants.totalCupCakes, (PlayerPrefs.GetInt(GameConstants.totalCupCakes, 0) - value));
    }
    public void SUBTRACT_TOTAL_BOOST_INSTANT_COOK(int value)
    {
        PlayerPrefs.SetInt(GameConstants.numberOfInstantCookBoosts, (PlayerPrefs.GetInt(GameConstants.numberOfInstantCookBoosts, 0) - value));
    }
    public void SUBTRACT_TOTAL_BOOST_NO_BURN(int value)
    {
        PlayerPrefs.SetInt(GameConstants.numberOfNoBurnBoosts, (PlayerPrefs.GetInt(GameConstants.numberOfNoBurnBoosts, 0) - value));
    }
    public void SUBTRACT_TOTAL_BOOST_NO_CUSTOMER_ANGRY(int value)
    {
        PlayerPrefs.SetInt(GameConstants.numberOfCustomerBoosts, (PlayerPrefs.GetInt(GameConstants.numberOfCustomerBoosts, 0) - value));
    }
    public void SUBTRACT_TOTAL_BOOST_DOUBLE_COINS(int value)
    {
        PlayerPrefs.SetInt(GameConstants.numberOfDoubleCoinsBoosts, (PlayerPrefs.GetInt(GameConstants.numberOfDoubleCoinsBoosts, 0) - value));
    }
    public void SUBTRACT_TOTAL_BOOST_AUTO_SERVE_CUSTOMER(int value)
    {
        PlayerPrefs.SetInt(GameConstants.numberOfAutoServeCustomerBoosts, (PlayerPrefs.GetInt(GameConstants.numberOfAutoServeCustomerBoosts, 0) - value));
    }

    #endregion

    #region Prices And Timers

    /// <summary>
    /// Serving prices in coins and times in seconds. Unlike the wallet, these setters replace the
    /// saved value, so an upgrade's "+=" or "-=" changes it by the upgrade's effect. Each is saved
    /// under its GameConstants key, so an upgrade still holds after a restart; the getter's default
    /// is the starting value. A stove's burn time runs after its cook time, and upgrades cut the cook
    /// time by 1 (twice at most) while they lengthen the burn time.
    /// </summary>
    public int PRICE_OF_TABLE_1_STEAK
    {
        // Because this setter overwrites, compound assignment works as written: with nothing
        // saved, "PRICE_OF_TABLE_1_STEAK += 2" reads the default 10 and stores 12.
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable1Steak, 10); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable1Steak, value); }
    }
    public int PRICE_OF_TABLE_1_TIKKA
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable1Tikka, 12); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable1Tikka, value); }
    }
    public int PRICE_OF_TABLE_1_SALAD_LETTUCE
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable1_Salad_Lettuce, 3); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable1_Salad_Lettuce, value); }
    }
    public int PRICE_OF_TABLE_1_SALAD_TOMATO
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable1_Salad_Tomato, 3); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable1_Salad_Tomato, value); }
    }
    public int PRICE_OF_TABLE_1_SAUCE_BROWN
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable1_Sauce_Brown, 4); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable1_Sauce_Brown, value); }
    }
    public int PRICE_OF_TABLE_1_SAUCE_RED
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable1_Sauce_Red, 4); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable1_Sauce_Red, value); }
    }
    public int PRICE_OF_TABLE_1_CAKE
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable1Cake, 8); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable1Cake, value); }
    }
    public int PRICE_OF_TABLE_1_JUICE
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable1Juice, 6); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable1Juice, value); }
    }
    /// <summary>
    /// With the defaults a patty is cooked after 5 seconds and burns 8 seconds later, 13 seconds
    /// after it went on; two cook upgrades take the 5 to 4 and then 3.
    /// </summary>
    public int TIMER_OF_COOKING_TABLE_1_PATTY_STOVE
    {
        get { return PlayerPrefs.GetInt(GameConstants.timerOfTable1CookingPattyStove, 5); }
        set { PlayerPrefs.SetInt(GameConstants.timerOfTable1CookingPattyStove, value); }
    }
    public int TIMER_OF_BURNING_TABLE_1_PATTY_STOVE
    {
        get { return PlayerPrefs.GetInt(GameConstants.timerOfTable1BurningPattyStove, 8); }
        set { PlayerPrefs.SetInt(GameConstants.timerOfTable1BurningPattyStove, value); }
    }
    public int TIMER_OF_COOKING_TABLE_1_TIKKA_STOVE
    {
        get { return PlayerPrefs.GetInt(GameConstants.timerOfTable1CookingTikkaStove, 5); }
        set { PlayerPrefs.SetInt(GameConstants.timerOfTable1CookingTikkaStove, value); }
    }
    public int TIMER_OF_BURNING_TABLE_1_TIKKA_STOVE
    {
        get { return PlayerPrefs.GetInt(GameConstants.timerOfTable1BurningTikkaStove, 8); }
        set { PlayerPrefs.SetInt(GameConstants.timerOfTable1BurningTikkaStove, value); }
    }
    /// <summary>
    /// The cake maker and juicer have one time each and no burning time, unlike the two stoves
    /// above.
    /// </summary>
    public int TIMER_OF_TABLE_1_CAKE_MAKER
    {
        get { return PlayerPrefs.GetInt(GameConstants.timerOfTable1CakeMaker, 6); }
        set { PlayerPrefs.SetInt(GameConstants.timerOfTable1CakeMaker, value); }
    }
    public int TIMER_OF_TABLE_1_JUICER_MACHINE
    {
        get { return PlayerPrefs.GetInt(GameConstants.timerOfTable1JuicerMachine, 5); }
        set { PlayerPrefs.SetInt(GameConstants.timerOfTable1JuicerMachine, value); }
    }

    public int PRICE_OF_TABLE_2_OCTOPUS
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable2_Octopus, 14); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable2_Octopus, value); }
    }
    public int PRICE_OF_TABLE_2_LOBSTER
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable2_Lobster, 16); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable2_Lobster, value); }
    }
    public int PRICE_OF_TABLE_2_SALAD_CUCUMBER
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable2_Salad_Cucumber, 4); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable2_Salad_Cucumber, value); }
    }
    public int PRICE_OF_TABLE_2_SALAD_ONION
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable2_Salad_Onion, 4); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable2_Salad_Onion, value); }
    }
    public int PRICE_OF_TABLE_2_SAUCE_WHITE
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable2_Sauce_White, 5); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable2_Sauce_White, value); }
    }
    public int PRICE_OF_TABLE_2_PASTA
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable2_Pasta, 5); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable2_Pasta, value); }
    }
    public int PRICE_OF_TABLE_2_VEGI_CUP
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable2_VegiCup, 10); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable2_VegiCup, value); }
    }
    public int PRICE_OF_TABLE_2_JUICE
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable2Juice, 8); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable2Juice, value); }
    }
    public int TIMER_OF_COOKING_TABLE_2_OCTOPUS_STOVE
    {
        get { return PlayerPrefs.GetInt(GameConstants.timerOfTable2CookingOctopusStove, 5); }
        set { PlayerPrefs.SetInt(GameConstants.timerOfTable2CookingOctopusStove, value); }
    }
    public int TIMER_OF_BURNING_TABLE_2_OCTOPUS_STOVE
    {
        get { return PlayerPrefs.GetInt(GameConstants.timerOfTable2BurningOctopusStove, 8); }
        set { PlayerPrefs.SetInt(GameConstants.timerOfTable2BurningOctopusStove, value); }
    }
    public int TIMER_OF_COOKING_TABLE_2_LOBSTER_STOVE
    {
        get { return PlayerPrefs.GetInt(GameConstants.timerOfTable2CookingLobsterStove, 6); }
        set { PlayerPrefs.SetInt(GameConstants.timerOfTable2CookingLobsterStove, value); }
    }
    public int TIMER_OF_BURNING_TABLE_2_LOBSTER_STOVE
    {
        get { return PlayerPrefs.GetInt(GameConstants.timerOfTable2BurningLobsterStove, 8); }
        set { PlayerPrefs.SetInt(GameConstants.timerOfTable2BurningLobsterStove, value); }
    }
    public int TIMER_OF_TABLE_2_VEGI_CUP_MAKER
    {
        get { return PlayerPrefs.GetInt(GameConstants.timerOfTable2_Vegi_CupMaker, 6); }
        set { PlayerPrefs.SetInt(GameConstants.timerOfTable2_Vegi_CupMaker, value); }
    }
    public int TIMER_OF_TABLE_2_JUG
    {
        get { return PlayerPrefs.GetInt(GameConstants.timerOfTable2_Jug, 5); }
        set { PlayerPrefs.SetInt(GameConstants.timerOfTable2_Jug, value); }
    }

    public int PRICE_OF_TABLE_3_EMPANADA
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable3_Empanada, 16); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable3_Empanada, value); }
    }
    public int PRICE_OF_TABLE_3_GREEN_SAUCE
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable3GreenSauce, 5); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable3GreenSauce, value); }
    }
    public int PRICE_OF_TABLE_3_RED_SAUCE
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable3_Red_Sauce, 5); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable3_Red_Sauce, value); }
    }
    public int PRICE_OF_TABLE_3_SOUP
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable3_Soup, 14); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable3_Soup, value); }
    }
    public int PRICE_OF_TABLE_3_CHICKEN
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable3_Chicken, 6); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable3_Chicken, value); }
    }
    public int PRICE_OF_TABLE_3_CORN
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable3_Corn, 5); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable3_Corn, value); }
    }
    public int PRICE_OF_TABLE_3_TOMATO
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable3_Tomato, 5); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable3_Tomato, value); }
    }
    public int PRICE_OF_TABLE_3_ICE_CREAM
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable3IceCream, 12); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable3IceCream, value); }
    }
    public int PRICE_OF_TABLE_3_PISTA
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable3Pista, 4); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable3Pista, value); }
    }
    public int PRICE_OF_TABLE_3_MANGO
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable3Mango, 4); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable3Mango, value); }
    }
    public int PRICE_OF_TABLE_3_STRAWBERRY
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable3Strawberry, 4); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable3Strawberry, value); }
    }
    public int PRICE_OF_TABLE_3_PIE
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable3_Pie, 14); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable3_Pie, value); }
    }
    public int PRICE_OF_TABLE_3_CREAM
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable3_Cream, 4); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable3_Cream, value); }
    }
    public int PRICE_OF_TABLE_3_PIE_MANGO
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable3_PieMango, 5); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable3_PieMango, value); }
    }
    public int PRICE_OF_TABLE_3_PIE_STRAWBERRY
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable3_PieStrawberry, 5); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable3_PieStrawberry, value); }
    }
    public int PRICE_OF_TABLE_3_JUICE
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable3Juice, 10); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable3Juice, value); }
    }
    public int TIMER_OF_COOKING_TABLE_3_EMPANADA_FRYER
    {
        get { return PlayerPrefs.GetInt(GameConstants.timerOfTable3EmpanadaFryer, 5); }
        set { PlayerPrefs.SetInt(GameConstants.timerOfTable3EmpanadaFryer, value); }
    }
    public int TIMER_OF_BURNING_TABLE_3_EMPANADA_FRYER
    {
        get { return PlayerPrefs.GetInt(GameConstants.timerOfTable3BurningEmpanadaFryer, 8); }
        set { PlayerPrefs.SetInt(GameConstants.timerOfTable3BurningEmpanadaFryer, value); }
    }
    /// <summary>
    /// Soup has the longest defaults of the stoves: cooked at 6 seconds, burnt 9 seconds later, 15
    /// in all.
    /// </summary>
    public int TIMER_OF_COOKING_TABLE_3_SOUP_STOVE
    {
        get { return PlayerPrefs.GetInt(GameConstants.timerOfTable3CookingSoupStove, 6); }
        set { PlayerPrefs.SetInt(GameConstants.timerOfTable3CookingSoupStove, value); }
    }
    public int TIMER_OF_BURNING_TABLE_3_SOUP_STOVE
    {
        get { return PlayerPrefs.GetInt(GameConstants.timerOfTable3BurningSoupStove, 9); }
        set { PlayerPrefs.SetInt(GameConstants.timerOfTable3BurningSoupStove, value); }
    }
    /// <summary>
    /// The steamer, ice cream maker, pie maker and juicer have a single time each, with no burning
    /// counterpart.
    /// </summary>
    public int TIMER_OF_TABLE_3_CHICKEN_STEAMER
    {
        get { return PlayerPrefs.GetInt(GameConstants.timerOfTable3ChickenSteamer, 5); }
        set { PlayerPrefs.SetInt(GameConstants.timerOfTable3ChickenSteamer, value); }
    }
    public int TIMER_OF_TABLE_3_ICE_CREAM_MAKER
    {
        get { return PlayerPrefs.GetInt(GameConstants.timerOfTable3_IceCream, 5); }
        set { PlayerPrefs.SetInt(GameConstants.timerOfTable3_IceCream, value); }
    }
    public int TIMER_OF_TABLE_3_PIE_MAKER
    {
        get { return PlayerPrefs.GetInt(GameConstants.timerOfTable3_Pie_CupMaker, 6); }
        set { PlayerPrefs.SetInt(GameConstants.timerOfTable3_Pie_CupMaker, value); }
    }
    public int TIMER_OF_TABLE_3_JUICER
    {
        get { return PlayerPrefs.GetInt(GameConstants.timerOfTable3_Juicer, 5); }
        set { PlayerPrefs.SetInt(GameConstants.timerOfTable3_Juicer, value); }
    }

    #endregion

    /// <summary>
    /// Loads the chosen level from the level data. The map passes the stored sub-level, 1 to 3;
    /// the target screen, Table and GameComplete count it 0 to 2, so it is kept one lower. The
    /// restaurant is the last one whose first level (GameConstants.levelNumberForTutorial) is not
    /// above levelNumber. The data file holds one entry per sub-level; the entry marked "key" is the
    /// sub-level that gives the level's key.
    /// </summary>
    public void initializeData(int levelNumber, int subLevelNumber)
    {
        // Stored before the file is read, so it changes even if reading or parsing the file
        // throws.
        this.levelNumber = levelNumber;
        // With the map passing 3, subLevelNumber becomes 2, and the loop below matches the entry
        // whose "sub" is 2.
        this.subLevelNumber = subLevelNumber - 1;
        // The loop has no break, so with ascending entries gpNumber ends as the highest index
        // whose first level is not above levelNumber; a levelNumber below every entry leaves
        // gpNumber as it was.
        for (int i = 0; i < GameConstants.levelNumberForTutorial.Length; i++)
        {
            if (levelNumber >= GameConstants.levelNumberForTutorial[i])
            {
                gpNumber = i;
            }
        }
        // The parsed JsonData is indexed as an array of entries; a missing file makes
        // File.ReadAllText throw, and since nothing here catches it, the targets keep the previous
        // call's values.
        JsonData levelsData = JsonMapper.ToObject(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "LevelData.json")));
        // Every entry is visited, even after the match, because the key entry of the level may
        // come before or after the chosen sub-level.
        for (int i = 0; i < levelsData.Count; i++)
        {
            JsonData entry = levelsData[i];
            // Entries of other levels are skipped before any of their other fields are read.
            if ((int)entry["level"] != levelNumber)
            {
                continue;
            }
            // keyNumber is not reset first, so if no entry of this level has "key" set to 1 it
            // keeps the previous level's value.
            if ((int)entry["key"] == 1)
            {
                // "sub" uses the same 0 to 2 count as this.subLevelNumber, so keyNumber can be
                // compared with it directly.
                keyNumber = (int)entry["sub"];
            }
            // The comparison uses the lowered field, not the parameter: a map value of 1 selects
            // the entry with "sub" 0.
            if ((int)entry["sub"] == this.subLevelNumber)
            {
                targetTime = (int)entry["time"];
                targetCoins = (int)entry["coins"];
                targetDishes = (int)entry["dishes"];
                targetThumbsUp = (int)entry["thumbsUp"];
                // The entry's key flag itself, so it is 1 on the sub-level that keyNumber names
                // and 0 on the others.
                targetKeys = (int)entry["key"];
                totalCustomerOfLevel = (int)entry["customers"];
                targetCustomerTime = (int)entry["customerTime"];
                sideTarget = (int)entry["side"];
                // A fresh array sized to the entry's "unlock" list; an empty list gives an empty
                // array, so that sub-level unlocks nothing.
                unlockItemNumbers = new int[entry["unlock"].Count];
                for (int j = 0; j < unlockItemNumbers.Length; j++)
                {
                    unlockItemNumbers[j] = (int)entry["unlock"][j];
                }
                // A new list is built for each matching entry; if the file held two entries for
                // the same level and sub-level, the later one's targets and orders win.
                levelDataList = new List<List<string>>();
                for (int j = 0; j < entry["orders"].Count; j++)
                {
                    List<string> order = new List<string>();
                    for (int k = 0; k < entry["orders"][j].Count; k++)
                    {
                        // Each id is copied as the file holds it, with no trimming or change of
                        // case, and one inner list of "orders" becomes one customer's list in file
                        // order.
                        order.Add((string)entry["orders"][j][k]);
                    }
                    levelDataList.Add(order);
                }
            }
        }
    }
}
