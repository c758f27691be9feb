/*
 * Holds the game's fixed text and numbers as public fields of one class with no methods: tap
 * prompts and side-goal messages read by index, reverse-domain product identifiers, and a long run
 * of identifier strings grouped by topic. The groups cover coins, gems, energy timing, boosts,
 * tutorial steps, per-table prices, timers, upgrades and unlocks, customer animation numbers and a
 * list of titled phrases. Other code reads these fields by name. Some fields are const or readonly
 * and fixed after start-up, while many are plain public static and can be reassigned by any code
 * at run time, which changes what every later reader sees.
 */
using UnityEngine;

/// <summary>
/// The class is not marked static and has no instance members, so an instance carries nothing;
/// every member is reached through the type name, as in GameConstants.totalCoins.
/// </summary>
public class GameConstants
{



	/// <summary>
	/// Prompts are picked by position, so inserting or removing an entry shifts every later index.
	/// There are 32 entries, indices 0 to 31; index 0 gives "Tap on steak." and index 7 gives "Tap
	/// on salad.". Readonly only fixes the array reference: any code can still overwrite an
	/// element, as in tutorialText[0] = "x", and that change is seen by all readers.
	/// </summary>
	public static readonly string[] tutorialText = new string[]{

		"Tap on steak.",
		"Tap on cooked steak.",
		"Tap on plate.",
		"Tap on shashlik.",
		"Tap on cooked shashlik.",
		"Tap on cake.",
		"Tap on juice.",

		"Tap on salad.",
		"Tap on sauce.",
		"Tap on octopus.",
		"Tap on cooked octopus.",
		"Tap on lobster.",
		"Tap on cooked lobster.",
		"Tap on machine.",
		"Tap on salad cup",
		"Tap on cucumber",
		"Tap on noodles",
		"Tap on lemones",
		"Tap on Empanada.",
		"Tap on fried Empanada",
		"Tap on Steamer",
		"Tap on Soop Bowl",
		"Tap on Chicken",
		"Tap on Soop",
		"Tap on Green Sauce",
		"Tap on Red Sauce",
		"Tap on Corn",
		"Tap on Tomatoes",
		"Tap on Pista",
		"Tap on Mango",
		"Tap on Strawberries",
		"Tap on Cream"

	};


	/// <summary>
	/// Slot 0 is string.Empty, so the three messages sit at indices 1 to 3; index 2 gives "No Item
	/// should BURN!". Reading index 4 or above throws IndexOutOfRangeException. As with
	/// tutorialText, the elements stay writable even though the field is readonly.
	/// </summary>
	public static readonly string[] sideTargetText = new string[]{
		string.Empty,
		"No Customer should get ANGRY!",
		"No Item should BURN!",
		"Don't DISPOSE any item!"
		};
	/// <summary>
	/// Being const, this value is copied into any calling code when that code is compiled. Callers
	/// in another assembly keep the old text until they are rebuilt.
	/// </summary>
	public const string sideTargetTutorial = "UseForSidetutprial";

	/// <summary>
	/// The four coin identifiers share one prefix and differ only in the final segment, where the
	/// number matches the one in the field name. These fields are not readonly, so a reassignment
	/// anywhere changes the identifier for all later callers.
	/// </summary>
	public static string coinPackOf500 = "com.alriren.cooking.star.crazy.restaurant.coins500";
	public static string coinPackOf1000 = "com.alriren.cooking.star.crazy.restaurant.coins1000";
	public static string coinPackOf1500 = "com.alriren.cooking.star.crazy.restaurant.coins1500";
	public static string coinPackOf2000 = "com.alriren.cooking.star.crazy.restaurant.coins2000";

	/// <summary>
	/// The gem identifiers follow the same pattern as the coin ones above, with the amount as the
	/// last segment: 100, 250, 500 and 750.
	/// </summary>
	public static string gemsPackOf100 = "com.alriren.cooking.star.crazy.restaurant.gems100";
	public static string gemsPackOf250 = "com.alriren.cooking.star.crazy.restaurant.gems250";
	public static string gemsPackOf500 = "com.alriren.cooking.star.crazy.restaurant.gems500";
	public static string gemsPackOf750 = "com.alriren.cooking.star.crazy.restaurant.gems750";

	/// <summary>
	/// This identifier and the pack identifiers below share the same prefix as the coin and gem
	/// entries. Each pack has a plain and a "super" variant, and the only difference between the
	/// two is the word super in the last segment.
	/// </summary>
	public static string removeAds = "com.alriren.cooking.star.crazy.restaurant.removeads";
	public static string inAppStarterPack = "com.alriren.cooking.star.crazy.restaurant.starterpack";
	public static string inAppSuperStarterPack = "com.alriren.cooking.star.crazy.restaurant.superstarterpack";
	public static string inAppEconomyPack = "com.alriren.cooking.star.crazy.restaurant.economypack";
	public static string inAppSuperEconomyPack = "com.alriren.cooking.star.crazy.restaurant.supereconomypack";
	public static string inAppMegaPack = "com.alriren.cooking.star.crazy.restaurant.megapack";
	public static string inAppSuperMegaPack = "com.alriren.cooking.star.crazy.restaurant.supermegapack";
	public static string inAppWorldFamusPack = "com.alriren.cooking.star.crazy.restaurant.worldfamuspack";
	public static string inAppSuperWorldFamusPack = "com.alriren.cooking.star.crazy.restaurant.superworldfamuspack";


	/// <summary>
	/// This is a standalone flag name with no relation to the product identifiers above it.
	/// </summary>
	public static string oldAppVersion = "OldVersionOfApp";

	/// <summary>
	/// Table 1 item names are upper-case with underscores and carry no trailing underscore. They
	/// are separate from the priceOf, timerOf and upgrade names further down, which do end in an
	/// underscore.
	/// </summary>
	public static string table1SteakPlate = "TABLE1_STEAK_PLATE";
	public static string table1TikkaPlate = "TABLE1_TIKKA_PLATE";
	public static string table1Steak = "TABLE1_STEAK";
	public static string table1Tikka = "TABLE1_TIKKA";
	public static string table1Cucumber = "TABLE1_CUCUMBER";
	public static string table1Tomato = "TABLE1_TOMATO";
	public static string table1RedSauce = "TABLE1_RED_SAUCE";
	public static string table1BrownSauce = "TABLE1_BROWN_SAUCE";
	public static string table1Juice = "TABLE1_JUICE";
	public static string table1Cake = "TABLE1_CAKE";

	/// <summary>
	/// Table 2 names follow the TABLE2_ pattern used for table 1.
	/// </summary>
	public static string table2Cucumber = "TABLE2_CUCUMBER";
	public static string table2Onion = "TABLE2_ONION";
	public static string table2SauceWhite = "TABLE2_WHITE_SAUCE";
	public static string table2Pasta = "TABLE2_PASTA";
	public static string table2Lobster = "TABLE2_LOBSTER";
	public static string table2Octopus = "TABLE2_OCTOPUS";
	public static string table2VegiCup = "TABLE2_VEGI_CUP";
	public static string table2Juice = "TABLE2_JUICE";
	/// <summary>
	/// These two values read PALTE where the field names say Plate. Only the value text counts when
	/// strings are compared, so code that searches for or compares with the string must use PALTE
	/// exactly.
	/// </summary>
	public static string table2OcopusPlate = "TABLE2_OCTOPUS_PALTE";
	public static string table2LobsterPlate = "TABLE2_LOBSTER_PALTE";

	/// <summary>
	/// The table 3 list is the longest of the three. It includes plate names and the two pie
	/// flavours alongside the base items.
	/// </summary>
	public static string table3Juice = "TABLE3_JUICE";
	public static string table3Soup = "TABLE3_SOUP";
	public static string table3Empanada= "TABLE3_EMPANADA";
	public static string table3GreenSauce="TABLE3_GREEN_SAUCE";
	public static string table3RedSauce="TABLE3_RED_SAUCE";
	public static string table3Chicken = "TABLE3_CHICKEN";
	public static string table3Corn = "TABLE3_CORN";
	public static string table3Tomato = "TABLE3_TOMATO";
	public static string table3Pie = "TABLE3_PIE";
	public static string table3IceCream = "TABLE3_ICE_CREAM";
	public static string table3Pista= "TABLE3_PISTA";
	public static string table3Mango = "TABLE3_MANGO";
	public static string table3Strawberry = "TABLE3_STRAWBERRY";
	public static string table3SoupPlate = "TABLE3_SOUP_PLATE";
	public static string table3EmpanadaPlate = "TABLE3_EMPANADA_PLATE";
	public static string table3Cream = "TABLE3_CREAM";
	public static string table3PieMango = "TABLE3_PIE_MANGO";
	public static string table3PieStrawberry = "TABLE3_PIE_STRAWBERRY";



	/// <summary>
	/// Each boost has its own count name. The values start with TotalNumberOF, with a capital F,
	/// and the text is compared as written.
	/// </summary>
	public static string numberOfInstantCookBoosts = "TotalNumberOFInstantBoosts";
	public static string numberOfCustomerBoosts = "TotalNumberOFCustomersBoosts";
	public static string numberOfDoubleCoinsBoosts = "TotalNumberOFDoubleCoinsBoosts";
	public static string numberOfAutoServeCustomerBoosts = "TotalNumberOFAutoServeCustomerBoosts";
	public static string numberOfNoBurnBoosts = "TotalNumberOFNoBurnBoosts";
	public static string numberOfAutoServeBoosts = "TotalNumberOFAutoServeBoosts";


	/// <summary>
	/// The field names and their values do not always agree. Here autoServeBoostFirstUse holds
	/// noAutoServeBoostFirstUse and noBurnBoostFirstUse holds noBurnStoveBoostFirstUse, so trace
	/// uses by the value, not the field name.
	/// </summary>
	public static string noBurnBoostFirstUse = "noBurnStoveBoostFirstUse";
	public static string instantCookBoostFirstUse = "instantCookBoostFirstUse";
	public static string noAngryCustomerBoostFirstUse= "noAngryCustomerBoostFirstUse";
	public static string autoServeBoostFirstUse = "noAutoServeBoostFirstUse";
	public static string doubleCoinsBoostFirstUse = "doubleCoinsBoostFirstUse";

	/// <summary>
	/// These general settings names are single words or short phrases, with no prefix or suffix.
	/// </summary>
	public static string isCoinsGiven = "IsCoinsGiven";
	public static string soundStatus = "SoundStatus";
	public static string musicStatus = "MusicStatus";

	/// <summary>
	/// The currency and energy names follow. Two of them, saveCurrentMinForEnergy and
	/// energyTimeToStore, hold values that read SaveMinStatuForEnergy and SaveSecStatusForEnergy,
	/// which differ from the field names.
	/// </summary>
	public static string totalCoins = "TotalCoins";
	public static string SpentTotalCoins="SpentTotalCoins";
	public static string totalGems="TotalGemsOfTheGame";
	public static string totalEnergy="TotalEnergyOfTheGame";
	public static string totalCupCakes="TotalCupCakesOfTheGame";
	public static string saveCurrentMinForEnergy="SaveMinStatuForEnergy";
	public static string lifeRestoreStatus="LifeRestoreStatus";
	public static string energyTimeToStore="SaveSecStatusForEnergy";

	/// <summary>
	/// The fields in this block keep their value text identical to the field name, except
	/// energyTimeInMiliSecondsForDifference, whose value ends in DorDifference.
	/// </summary>
	public static string energyTimeInMiliSecondsToStore = "energyTimeInMiliSecondsToStore";
	public static string dailySpinInMiliSecondsToStore = "dailySpinInMiliSecondsToStore";
	public static string isDailySpinForFirstTime = "isDailySpinForFirstTime";
	/// <summary>
	/// This value differs from its field name in one letter, DorDifference against ForDifference.
	/// Any string built or compared elsewhere must use the value as written.
	/// </summary>
	public static string energyTimeInMiliSecondsForDifference = "energyTimeInMiliSecondsDorDifference";
	public static string isEnergyTimeInMiliSecondsStoreForDifference = "isEnergyTimeInMiliSecondsStoreForDifference";
	/// <summary>
	/// The field says Saved while the value says Save. The value is what callers actually receive.
	/// </summary>
	public static string isCurrentTimeSavedForEnergy = "isCurrentTimeSaveForEnergy";

	/// <summary>
	/// minSavedForEnergy and differenceMinSavedForEnergy are two separate names. They differ only
	/// by the difference prefix, so they never collide.
	/// </summary>
	public static string minSavedForEnergy= "MinSavedForEnergy";
	public static string differenceMinSavedForEnergy = "differenceMinSavedForEnergy";

	/// <summary>
	/// The energy-related names are spread over several blocks; this pair and
	/// isTimerRunningForEnergy below belong with the ones above.
	/// </summary>
	public static string energyDownStatus = "EnergyDownStatus";
	public static string secSavedForEnergy= "secSavedForEnergy";


	/// <summary>
	/// resturenItemToturial holds ResturentItemTotrila. Code that compares with it must match this
	/// spelling exactly.
	/// </summary>
	public static string firstTimeGiveAssets="firstTimeGiveAssets";
	public static string isTimerRunningForEnergy = "isTimerRunningForEnergy";
	public static string resturenItemToturial = "ResturentItemTotrila";

	/// <summary>
	/// From here on many fields are static readonly, which fixes them after the type initialises.
	/// The plain static ones mixed in, such as runtutorialForSideTarget, stay reassignable.
	/// </summary>
	public static readonly string isRemoveAds="isAdsRemoved";
	public static readonly string isunlockAll="isunlockAll";
	public static readonly string isUpgradeButtonClicked = "IsUpgradeButtonClicked";
	/// <summary>
	/// This value ends in an underscore, like the priceOf and timerOf names below. A caller that
	/// appends, for example, 3 to it gets RunTutorialForSideTarget_3.
	/// </summary>
	public static string runtutorialForSideTarget = "RunTutorialForSideTarget_";

	/// <summary>
	/// gamePlayNumber and starsOfGamePlay are plain static fields, so any code can reassign them.
	/// </summary>
	public static string gamePlayNumber="GamePlayNumber";
	/// <summary>
	/// This line declares two fields, starsOfGamePlay and rateUsDialogueStatus, so take care when
	/// moving or deleting it.
	/// </summary>
	public static string starsOfGamePlay="StarsOfGamePlay";	public static string rateUsDialogueStatus="rateUsStatusDialogue";
	/// <summary>
	/// hashCodeKey and assetBundelStatus are ordinary name strings with no suffix.
	/// </summary>
	public static string hashCodeKey = "HashCode";
	public static string assetBundelStatus = "AssetBundelStatus";



	/// <summary>
	/// Each tutorial step has its own flag name, and each name is a separate string, so the steps
	/// are tracked independently. Some values start with "is" and some do not, so only the exact
	/// value identifies a step.
	/// </summary>
	public static readonly string table1TikkaToturial = "table1TikkaTutorialPlayed";
	public static readonly string table1SteakToturial = "table1SteakTutorialPlayed";

	public static readonly string table1TikkaStoveToturial = "table1TikkaStoveTutorialPlayed";
	/// <summary>
	/// Unlike its table 2 and table 3 counterparts, this value has no Drink in it: it reads
	/// isTable1TutorialPlayed.
	/// </summary>
	public static readonly string table1DrinkToturial = "isTable1TutorialPlayed";
	public static readonly string table2DrinkToturial = "isTable2DrinkTutorialPlayed";
	public static readonly string cakeToturial = "isCakeClickTutorialPlayed";
	public static readonly string cakePlateToturial = "isCakePlateTutorialPlayed";
	public static readonly string table2OctopusToturial = "table2OctopusTutorialPlayed";
	public static readonly string table2LobsterToturial = "table2LobsterTutorialPlayed";
	public static readonly string table2OctopusStoveToturial = "table2OctopusStoveTutorialPlayed";
	public static readonly string table2LobsterStoveToturial = "table2LobsterStoveTutorialPlayed";

	public static readonly string table1SteakStoveToturial = "table1SteakStoveTutorialPlayed";
	public static readonly string table1TikkaPlateToturial = "table1TikkaPlateTutorialPlayed";
	public static readonly string table1SteakPlateToturial = "table1SteakPlateTutorialPlayed";
	public static readonly string table2OctopusPlateToturial = "table2OctopusPlateTutorialPlayed";
	public static readonly string table2LobsterPlateToturial = "table2LobsterPlateTutorialPlayed";
	public static readonly string upgradeClickedToturial = "isUpgradeClickedTutorialPlayed";
	public static readonly string table1VegiTomatoToturial = "istable1VegiTomatoTutorialPlayed";
	public static readonly string table1VegiCucumberToturial = "table1VegiCucumberTutorialPlayed";
	public static readonly string table1SauceBrownToturial = "istable1SauceBrownTutorialPlayed";
	public static readonly string table1SauceWhiteToturial = "istable1SauceWhiteTutorialPlayed";


	/// <summary>
	/// The table 2 tutorial names use the same pattern, with octopus and lobster sub-steps split by
	/// ingredient and tray.
	/// </summary>
	public static readonly string table2VegiMakerClickedToturial = "isTable2VegiMakerClickedTutorialPlayed";
	public static readonly string table2VegiCupClickedToturial = "table2VegiCupClickedTutorialPlayed";
	public static readonly string table2OctopusTomatoToturial = "isTable2OctopusTomatoTutorialPlayed";
	public static readonly string table2OctopusCucumberToturial = "isTable2OctopusCucumberTutorialPlayed";
	public static readonly string table2OctopusCucumberTrayToturial = "isTable2OctopusCucumberTrayTutorialPlayed";
	public static readonly string table2LobsterSauceToturial = "isTable2LobsterSauceTutorialPlayed";
	public static readonly string table2LobsterSaladToturial = "isTable2LobsterSaladTutorialPlayed";

	/// <summary>
	/// The table 3 tutorial names cover the empanada, soup, ice cream and pie steps one by one.
	/// </summary>
	public static readonly string table3EmpanadaToturial = "table3EmpanadaTutorialPlayed";
	public static readonly string table3EmpanadaStoveToturial = "table3EmpanadaStoveTutorialPlayed";
	public static readonly string table3EmpanadaPlateToturial = "table3EmpanadaPlateTutorialPlayed";
	public static readonly string table3EmpanadaGreenSauceToturial = "isTable3EmpanadaGreenSauceTutorialPlayed";
	public static readonly string table3EmpanadaRedSauceToturial = "isTable3EmpanadaRedSauceTutorialPlayed";
	public static readonly string table3DrinkToturial = "isTable3DrinkTutorialPlayed";
	public static readonly string table3SteamerClickToturial = "table3SteamerClickTutorialPlayed";
	public static readonly string table3ChickenClickToturial = "table3ChickenClickTutorialPlayed";
	public static readonly string table3SoopClickToturial = "table3SoopClickTutorialPlayed";
	public static readonly string table3CookedSoopClickToturial = "table3CookedSoopClickTutorialPlayed";
	public static readonly string table3SoopBowlClickToturial = "table3SoopBowlClickTutorialPlayed";
	public static readonly string table3CornClickToturial = "table3CornClickTutorialPlayed";
	public static readonly string table3TomatoClickToturial = "table3TomatoClickTutorialPlayed";
	/// <summary>
	/// This value and the one on the next line differ only by the leading "is":
	/// isTable3IceCreamClickedTutorialPlayed against table3IceCreamClickedTutorialPlayed. They are
	/// two distinct names, and dropping or adding "is" on either would merge them.
	/// </summary>
	public static readonly string table3IceCreamClickedToturial = "isTable3IceCreamClickedTutorialPlayed";
	/// <summary>
	/// The field name mentions the cup, but the value does not, so the leading "is" on the line
	/// above is all that tells the two apart.
	/// </summary>
	public static readonly string table3IceCreamCupClickedToturial = "table3IceCreamClickedTutorialPlayed";
	public static readonly string table3IceCreamPistaClickedToturial = "isTable3IceCreamPistaClickedTutorialPlayed";
	public static readonly string table3IceCreamMangoClickedToturial = "isTable3IceCreamMangoClickedTutorialPlayed";
	public static readonly string table3IceCreamStrawberryClickedToturial = "isTable3IceCreamStrawberryClickedTutorialPlayed";
	public static readonly string table3BhattiClickedToturial = "isTable3BhattiClickedTutorialPlayed";
	public static readonly string table3PieCupClickedToturial = "table3PieCupClickedTutorialPlayed";
	public static readonly string table3PieCreamClickedToturial = "isTable3PieCreamClickedTutorialPlayed";
	public static readonly string table3PieMangoClickedToturial = "isTable3PieMangoClickedTutorialPlayed";
	public static readonly string table3PieStrawberryClickedToturial = "isTable3PieStrawberryClickedTutorialPlayed";


	/// <summary>
	/// The three level numbers 1, 21 and 41 are each 20 apart. The field is neither readonly nor
	/// const, so both the array reference and its elements can be replaced at run time.
	/// </summary>
	public static int[] levelNumberForTutorial = new int[]{ 1,21,41 };
	/// <summary>
	/// These level and restaurant names are readonly, except offerPackShowCounter,
	/// unlockItemsStatus and checkForWatchVideo, which stay reassignable.
	/// </summary>
	public static readonly string tutorialLevel1Status="First_Level_Status";
	public static readonly string keyValue = "KeyValueOfResturent";
	public static readonly string subLevels = "SubLevelsOfResturent";
	public static string offerPackShowCounter = "OfferPackShowCounterCheck";
	public static string unlockItemsStatus="Unlock_Item_Status";
	public static string checkForWatchVideo="CheckForRewardedVideo";


	/// <summary>
	/// The level selection and level setup names are readonly, so they keep these values for the
	/// whole run.
	/// </summary>
	public static readonly string levelStar="StarsOfLevel";
	public static readonly string scrolValueConstant = "ScrolValueConstant";
	public static readonly string levelNumber = "LevelNumber";
	public static readonly string selectedLevelNumber = "selectedLevelNumber";
	public static readonly string selectedSubLevelNumber = "selectedSubLevelNumber";
	public static readonly string levelNumberItemUnlock = "LevelNumberItemUnlock";
	public static readonly string levelNumberItemUnlockIndex="LevelNumberItemUnlockIndex";
	public static readonly string selectedLevelTimeOfCustomer = "SelectedLevelTimeOfCustomer";
	public static readonly string selectedLevelTargetCustomers = "SelectedLevelTargetCustomers";
	public static readonly string selectedLevelTotalCustomers = "SelectedLevelTotalCustomers";
	/// <summary>
	/// adsCounter, dialogueCounter and shouldTargetScreenOn are plain name strings that sit with
	/// the level block.
	/// </summary>
	public static readonly string adsCounter="AdsCounter";
	public static readonly string dialogueCounter="DialogueCounter";
	public static readonly string shouldTargetScreenOn = "shouldTargetScreenOn";

	/// <summary>
	/// Field names and values differ here too: noAngryCustomer holds isAutoOnOfCustomer and
	/// noBurnStove holds isAutoOnOfStove. Look these up by value when tracing use.
	/// </summary>
	public static readonly string noAngryCustomer = "isAutoOnOfCustomer";
	public static readonly string noBurnStove = "isAutoOnOfStove";
	public static readonly string instantCooking = "isInstantCookingOn";
	public static readonly string doubleCoins = "isDoubleCoinsOn";
	public static readonly string autoServeCustomers = "autoServeCustomersOn";
	/// <summary>
	/// The auto-serve switch and its unlock flag are separate names. They differ by the isAutoServe
	/// prefix and the word Unlocked, so they never collide.
	/// </summary>
	public static readonly string isautoServeCustomersUnlocked = "isAutoServeCustomersUnlocked";


	/// <summary>
	/// Every price and timer name in these blocks ends with an underscore, so each one reads as a
	/// prefix. If, for example, 2 is appended, priceOfTable1Steak_ becomes priceOfTable1Steak_2.
	/// </summary>
	public static readonly string priceOfTable1Steak="priceOfTable1Steak_";
	public static readonly string priceOfTable1Tikka="priceOfTable1Tikka_";
	public static readonly string timerOfTable1CookingPattyStove = "timerOfTable1CookingPattyStove_";
	public static readonly string timerOfTable1BurningPattyStove = "timerOfTable1BurningPattyStove_";
	public static readonly string timerOfTable1CookingTikkaStove = "timerOfTable1CookingTikkaStove_";
	public static readonly string timerOfTable1BurningTikkaStove = "timerOfTable1BurningTikkaStove_";
	public static readonly string priceOfTable1_Salad_Tomato="priceOfTable1_Salad_Tomato_";
	public static readonly string priceOfTable1_Salad_Lettuce="priceOfTable1_Salad_Lettuce_";
	public static readonly string priceOfTable1_Sauce_Red="priceOfTable1_Sauce_Red_";
	public static readonly string priceOfTable1_Sauce_Brown="priceOfTable1_Sauce_Brown_";
	public static readonly string timerOfTable1JuicerMachine="timerOfTable1JuicerMachine_";
	public static readonly string timerOfTable1CakeMaker="timerOfTable1CakeMaker_";
	public static readonly string priceOfTable1Juice="priceOfTable1Juice_";
	public static readonly string priceOfTable1Cake="priceOfTable1Cake_";

	/// <summary>
	/// The table 2 price names follow the table 1 pattern, with the trailing underscore kept.
	/// </summary>
	public static readonly string priceOfTable2_Salad_Cucumber="priceOfTable2_Salad_Cucumber_";
	public static readonly string priceOfTable2_Salad_Onion="priceOfTable2_Salad_Onion_";
	public static readonly string priceOfTable2_Sauce_White="priceOfTable2_Sauce_White_";
	public static readonly string priceOfTable2_Pasta="priceOfTable2_Pasta_";
	public static readonly string priceOfTable2_Lobster="priceOfTable2_Lobster_";
	public static readonly string priceOfTable2_Octopus = "priceOfTable2_Octopus_";
	public static readonly string priceOfTable2Juice = "priceOfTable2Juice_";
	public static readonly string priceOfTable2_VegiCup = "priceOfTable2_VegiCup_";

	/// <summary>
	/// The jug timer field is timerOfTable2_Jug, but its value is timerOfTable2Jug_, with no
	/// underscore before Jug.
	/// </summary>
	public static readonly string timerOfTable2_Vegi_CupMaker = "timerOfTable2_Vegi_CupMaker_";
	public static readonly string timerOfTable2_Jug = "timerOfTable2Jug_";
	public static readonly string timerOfTable2CookingLobsterStove = "timerOfTable2CookingLobsterStove_";
	public static readonly string timerOfTable2BurningLobsterStove = "timerOfTable2BurningLobsterStove_";
	public static readonly string timerOfTable2CookingOctopusStove = "timerOfTable2CookingOctopusStove_";
	public static readonly string timerOfTable2BurningOctopusStove = "timerOfTable2BurningOctopusStove_";

	/// <summary>
	/// The table 3 prices and timers are mixed in the blocks below, including soup, empanada and
	/// pie entries listed after the timers.
	/// </summary>
	public static readonly string priceOfTable3_Corn = "priceOfTable3_Corn_";
	public static readonly string priceOfTable3_PieMango = "priceOfTable3_PieMango_";
	public static readonly string priceOfTable3_PieStrawberry = "priceOfTable3_PieStrawberry_";
	public static readonly string priceOfTable3_Cream = "priceOfTable3_Cream_";
	public static readonly string priceOfTable3_Tomato = "priceOfTable3_Tomato_";
	public static readonly string priceOfTable3_Chicken = "priceOfTable3_Chicken_";
	public static readonly string priceOfTable3_Red_Sauce = "priceOfTable3_Red_Sauce_";
	public static readonly string priceOfTable3Juice = "priceOfTable3Juice_";
	public static readonly string priceOfTable3IceCream = "priceOfTable3IceCream_";
	public static readonly string priceOfTable3GreenSauce = "priceOfTable3GreenSauce_";
	public static readonly string priceOfTable3Pista = "priceOfTable3Pista_";
	public static readonly string priceOfTable3Mango = "priceOfTable3Mango_";
	public static readonly string priceOfTable3Strawberry = "priceOfTable3Strawberry_";

	/// <summary>
	/// The juicer and ice cream field names carry an underscore after Table3, but their values do
	/// not: timerOfTable3Juicer_ and timerOfTable3IceCream_.
	/// </summary>
	public static readonly string timerOfTable3_Juicer = "timerOfTable3Juicer_";
	public static readonly string timerOfTable3_IceCream = "timerOfTable3IceCream_";
	public static readonly string timerOfTable3CookingSoupStove = "timerOfTable3CookingSoupStove_";
	public static readonly string timerOfTable3_Pie_CupMaker = "timerOfTable3_Pie_CupMaker_";
	public static readonly string timerOfTable3BurningSoupStove = "timerOfTable3BurningSoupStove_";
	public static readonly string timerOfTable3BurningEmpanadaFryer = "timerOfTable3BurningEmpanadaFryer_";
	public static readonly string priceOfTable3_Soup = "priceOfTable3_Soup_";
	public static readonly string priceOfTable3_Empanada = "priceOfTable3_Empanada_";
	public static readonly string timerOfTable3EmpanadaFryer = "timerOfTable3EmpanadaFryer_";
	public static readonly string timerOfTable3ChickenSteamer = "timerOfTable3ChickenSteamer_";
	public static readonly string priceOfTable3_Pie = "priceOfTable3_Pie_";



	/// <summary>
	/// keyGot holds GotKeyOfLevel, a single name with no suffix.
	/// </summary>
	public static readonly string keyGot="GotKeyOfLevel";

	/// <summary>
	/// The upgrade and unlock names are upper-case and end in an underscore, so an appended number
	/// lands after the underscore. For example, appending 1 to UPGRADE_TABLE_1_STEAK_ gives
	/// UPGRADE_TABLE_1_STEAK_1.
	/// </summary>
	public static readonly string upgradeTable1Steak="UPGRADE_TABLE_1_STEAK_";
	public static readonly string upgradeTable1Tikka="UPGRADE_TABLE_1_TIKKA_";


	/// <summary>
	/// The steak stove field's value says PATTY rather than STEAK, and the two salad upgrades on
	/// the next lines hold values with no table number. The values are used as written.
	/// </summary>
	public static readonly string unlockTable1SteakStoves="UNLOCK_TABLE_1_PATTY_STOVE_";
	public static readonly string unlockTable1TikkaStoves="UNLOCK_TABLE_1_TIKKA_STOVE_";
	public static readonly string upgradeTable1SaladTomato="UPGRADE_TABLE_SALAD_TOMATO_";
	public static readonly string upgradeTable1SaladLettuce="UPGRADE_TABLE_SALAD_LETTUCE_";
	public static readonly string upgradeTable1SauceRed="UPGRADE_TABLE_1_SAUCE_RED_";
	public static readonly string upgradeTable1SauceBrown="UPGRADE_TABLE_1_SAUCE_BROWN_";
	public static readonly string upgradeTable1JuicerMachine="UPGRADE_TABLE_1_JUICER_MACHINE_";
	public static readonly string upgradeTable1CakeMaker="UPGRADE_TABLE_1_CAKE_MAKER_";


	/// <summary>
	/// The steak and tikka plate unlocks are separate from the stove unlocks above, so a stove name
	/// and a plate name never collide.
	/// </summary>
	public static readonly string unlockTable1SteakPlates="UNLOCK_TABLE_1_STEAK_PLATES_";
	public static readonly string unlockTable1TikkaPlates="UNLOCK_TABLE_1_TIKKA_PLATES_";


	/// <summary>
	/// coinsUpgraded also ends in an underscore and follows the same upper-case pattern as the
	/// upgrade names.
	/// </summary>
	public static readonly string coinsUpgraded="COINS_UPGRADED_";



	/// <summary>
	/// The table 2 upgrade names follow. The field upgradeTable2Pata holds UPGRADE_TABLE_2_PASTA_,
	/// so the value carries the full word.
	/// </summary>
	public static readonly string upgradeTable2SaladCucumber = "UPGRADE_TABLE_2_SALAD_CUCUMBER_";
	public static readonly string upgradeTable2SaladOnion = "UPGRADE_TABLE_2_SALAD_ONION_";
	public static readonly string upgradeTable2SauceWhite = "UPGRADE_TABLE_2_SAUCE_WHITE_";
	public static readonly string upgradeTable2Pata = "UPGRADE_TABLE_2_PASTA_";
	public static readonly string upgradeTable2Lobster = "UPGRADE_TABLE_2_LOBSTER_";
	public static readonly string upgradeTable2Octopus = "UPGRADE_TABLE_2_OCTOPUS_";
	public static readonly string upgradeTable2Jug = "UPGRADE_TABLE_2_JUG_";
	public static readonly string upgradeTable2VegiCupMaker = "UPGRADE_TABLE_2_VEGI_CUP_MAKER_";


	/// <summary>
	/// The table 2 stove and plate unlocks give each cooked item its own pair of names.
	/// </summary>
	public static readonly string unlockTable2LobsterStoves = "UNLOCK_TABLE_2_LOBSTER_STOVE_";
	public static readonly string unlockTable2OctopusStoves = "UNLOCK_TABLE_2_OCTOPUS_STOVE_";
	public static readonly string unlockTable2LobsterPlates = "UNLOCK_TABLE_2_LOBSTER_PLATES_";
	public static readonly string unlockTable2OctopusPlates = "UNLOCK_TABLE_2_OCTOPUS_PLATES_";



	/// <summary>
	/// The table 3 upgrade names start with the pie ingredients. The rest are listed below, mixed
	/// with the soup and empanada unlocks.
	/// </summary>
	public static readonly string upgradeTable3Cream="UPGRADE_TABLE_3_CREAM_";
	public static readonly string upgradeTable3PieMango="UPGRADE_TABLE_3_PIE_MANGO_";
	public static readonly string upgradeTable3PieStrawberry="UPGRADE_TABLE_3_PIE_STRAWBERRY_";

	public static readonly string upgradeTable3Corn="UPGRADE_TABLE_3_CORN_";
	public static readonly string upgradeTable3Tomato="UPGRADE_TABLE_3_TOMATO_";
	public static readonly string upgradeTable3Chicken="UPGRADE_TABLE_3_CHICKEN_";
	public static readonly string upgradeTable3Juicer="UPGRADE_TABLE_3_JUICER_MACHINE_";
	public static readonly string upgradeTable3IceCreamMaker="UPGRADE_TABLE_3_ICE_CREAM_MAKER_";


	/// <summary>
	/// The unlock and upgrade names in this group alternate for soup and empanada. Each ends in an
	/// underscore, as above.
	/// </summary>
	public static readonly string unlockTable3EmpanadaPlates="UNLOCK_TABLE_3_EMPANADA_PLATES_";
	public static readonly string unlockTable3SoupStoves="UNLOCK_TABLE_3_SOUP_STOVE_";
	public static readonly string upgradeTable3Soup="UPGRADE_TABLE_3_SOUP_";
	public static readonly string unlockTable3SoupPlates="UNLOCK_TABLE_3_SOUP_PLATES_";
	public static readonly string upgradeTable3Empanada="UPGRADE_TABLE_3_EMPANADA_";
	public static readonly string unlockTable3EmpanadaFryer="UNLOCK_TABLE_3_EMPANADA_FRYER_";
	public static readonly string upgradeTable3ChickenSteamer="UPGRADE_TABLE_3_CHICKEN_STEAMER_";
	public static readonly string upgradeTable3GreenSauce="UPGRADE_TABLE_3_GREEN_SAUCE_";
	public static readonly string upgradeTable3RedSauce="UPGRADE_TABLE_3_RED_SAUCE_";
	public static readonly string upgradeTable3PieMaker="UPGRADE_TABLE_3_PIE_MAKER_";
	public static readonly string upgradeTable3Pista="UPGRADE_TABLE_3_PISTA_";
	public static readonly string upgradeTable3Mango="UPGRADE_TABLE_3_MANGO_";
	public static readonly string upgradeTable3Strawberry="UPGRADE_TABLE_3_STRAWBERRY_";





	/// <summary>
	/// customerState holds Customer State with a space. The five numbers below are customer
	/// animation choices.
	/// </summary>
	public static readonly string customerState="Customer State";
	/// <summary>
	/// The animation numbers run 0 to 4 with no gaps, so they can index a five-element array
	/// directly. They are static readonly rather than const, so they cannot be used as case labels
	/// in a switch statement.
	/// </summary>
	public static readonly int moveAnimCustomer=0;
	public static readonly int hyAnimCustomer=1;
	public static readonly int normalAnimCustomer=2;
	public static readonly int smileAnimCustomer=3;
	public static readonly int angryAnimCustomer=4;



	/// <summary>
	/// priceOfCupCake is one of the few upper-case names with no trailing underscore.
	/// </summary>
	public static readonly string priceOfCupCake="PRICE_OF_CUP_CAKE";


	/// <summary>
	/// From here on the values are readable phrases with spaces and mixed case. Each is compared
	/// exactly as written, including punctuation such as the ! in Good Day! and the / in Hot
	/// Summer/Cold Winter.
	/// </summary>
	public static readonly string Nonstop_Cooking_Chef="Nonstop Cooking Chef";
	public static readonly string Out_of_Coins="Out of Coins";
	public static readonly string Good_Day="Good Day!";
	public static readonly string Prefect_Cook="Prefect Cook";
	public static readonly string Being_Lazy="Being Lazy";
	public static readonly string Happy_Customers_Reward="Happy Customers Reward";
	public static readonly string Customers_Satisfaction="Customers Satisfaction";
	public static readonly string Bonus_Customer="Bonus Customer";
	/// <summary>
	/// Some values here end with a space: Top Performer, Manful Cook, New World, Be a Millionaire
	/// and Big investor. That space is part of the string, so text compared with them must include
	/// it.
	/// </summary>
	public static readonly string Top_Performer="Top Performer ";
	public static readonly string Food_on_Fire="Food on Fire";
	public static readonly string Rewarded_Chef="Rewarded Chef";
	public static readonly string Hot_Summer_Cold_Winter="Hot Summer/Cold Winter";
	public static readonly string Famous_Restaurant_in_Town="Famous Restaurant in Town";
	public static readonly string Coffee_Tycoon="Coffee Tycoon";
	public static readonly string Highly_Rated="Highly Rated";
	public static readonly string Popular_Restaurant="Popular Restaurant";
	public static readonly string Overtime_Reward="Overtime Reward";
	public static readonly string Make_Investments="Make Investments";
	public static readonly string Expansion_Master="Expansion Master";
	public static readonly string Experience_Chef="Experience Chef";
	public static readonly string Attendance_Reward="Attendance Reward";
	public static readonly string Quick_Service="Quick Service";
	public static readonly string Regular_Player="Regular Player";
	/// <summary>
	/// Industrious_Cook and Star_Chef keep underscores in their values where the other phrases use
	/// spaces.
	/// </summary>
	public static readonly string Industrious_Cook="Industrious_Cook";
	public static readonly string Rich_In_Coins="Rich In Coins";
	public static readonly string Over_Scorer="Over Scorer";
	public static readonly string Bad_Day="Bad Day";
	public static readonly string Swift_Service="Swift Service";
	public static readonly string Manful_Cook="Manful Cook ";
	public static readonly string Food_Savior="Food Savior";
	public static readonly string Lucky_Chef="Lucky Chef";
	public static readonly string Hoarding_Money="Hoarding Money";
	public static readonly string Top_Kitchen_Up_grader="Top Kitchen Up grader";
	public static readonly string Unmatched_Service="Unmatched Service";
	public static readonly string Quench_Customers_Thirst="Quench Customers Thirst";
	public static readonly string Best_Baker="Best Baker";
	public static readonly string New_World="New World ";
	public static readonly string Wasted="Wasted";
	public static readonly string Ultimate_Upgrader="Ultimate Upgrader";
	public static readonly string Be_a_Millionaire="Be a Millionaire ";
	public static readonly string Max_Upgrades="Max Upgrades";
	public static readonly string Big_investor="Big investor ";
	public static readonly string Tips_Collector="Tips Collector";
	public static readonly string Star_Chef="Star_Chef";
	public static readonly string Delicious_Crabs = "Delicious Crabs";
	public static readonly string Fresh_Octopus = "Fresh Octopus";
	public static readonly string Octopus_Sauce = "Octopus Sauce";
	public static readonly string Crab_Pasta = "Crab Pasta";
	public static readonly string White_Sauce = "White Sauce";
	public static readonly string Kitchen_Upgrade = "Kitchen Upgrade";
	public static readonly string Mexican_Special_Juice = "Mexican Special Juice";
	public static readonly string New_Juice_Arrival = "New Juice Arrival";
	public static readonly string Salad_Machine= "Salad Machine";
	public static readonly string Organic_Salad = "Organic Salad";
	/// <summary>
	/// Quick_service holds "Quick service", while Quick_Service above holds "Quick Service". The
	/// two differ only in case, so an ordinal comparison treats them as different, but a
	/// case-insensitive one would match both.
	/// </summary>
	public static readonly string Quick_service = "Quick service";
	public static readonly string Lighting_Fast = "Lighting Fast";
	public static readonly string Serving_Plates = "Serving Plates";
	public static readonly string New_Kitchen = "New Kitchen";
	public static readonly string Make_more_orders = "Make more orders";
	public static readonly string Max_Stoves = "Max Stoves";
	/// <summary>
	/// The phrase list ends here with the kitchen and seafood titles; the class declares nothing
	/// after it.
	/// </summary>
	public static readonly string Inflammable_Kitchen = "Inflammable Kitchen";



}
