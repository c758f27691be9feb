// Scene 1, "Levels Upgrades": the level map (LevelManager and the Level nodes 1 to 60), the target screen
// with the boosts, the three restaurants' upgrade windows, the shop, energy, missions and achievements,
// and the tutorial hand. UpgradesAndLevelUI sits on the upgrade windows' panel, which its Continue hides.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class LevelMapScene
{
    /// <summary>
    /// This is the number of level nodes on the map, and the divisor base of each node's scroll
    /// value.
    /// </summary>
    const int Levels = 60;

    /// <summary>Keys a level needs: the first level of restaurants 2 and 3 (a key is won in each level).</summary>
    static int RequiredKeys(int level)
    {
        // A level needs 0 keys up to level 20, 18 keys from level 21, and 36 keys from level 41;
        // for example, level 40 gives 18 and level 41 gives 36.
        return level >= 41 ? 36 : level >= 21 ? 18 : 0;
    }

    /// <summary>The missions and achievements rows, one per AchievmentAndMissionHandler counter.</summary>
    static readonly (string name, string counter, string text, int total)[] missions =
    {
        ("NonstopCookingChef", GameConstants.Nonstop_Cooking_Chef, "Cook 50 dishes", 50),
        ("OutOfCoins", GameConstants.Out_of_Coins, "Throw food away with no coins earned", 3),
        ("GoodDay", GameConstants.Good_Day, "Serve 25 customers their whole order", 25),
        ("BeingLazy", GameConstants.Being_Lazy, "Let 10 customers wait until they leave", 10),
        ("CustomersSatisfaction", GameConstants.Customers_Satisfaction, "Earn 100 combo coins", 100),
        ("BonusCustomer", GameConstants.Bonus_Customer, "Serve 50 customers their whole order", 50),
        ("FoodOnFire", GameConstants.Food_on_Fire, "Burn 10 dishes", 10),
        ("RewardedChef", GameConstants.Rewarded_Chef, "Earn 500 combo coins", 500),
        ("HotSummerColdWinter", GameConstants.Hot_Summer_Cold_Winter, "Serve 30 drinks", 30),
        ("FamousRestaurantInTown", GameConstants.Famous_Restaurant_in_Town, "Serve 100 customers their whole order", 100),
        ("PopularRestaurant", GameConstants.Popular_Restaurant, "Serve 200 customers their whole order", 200),
        ("DeliciousCrabs", GameConstants.Delicious_Crabs, "Serve 20 crab dishes", 20),
    };

    /// <summary>
    /// Each pair becomes a bundle button on the shop's fourth tab, and the store id is also passed
    /// to that button's buy call.
    /// </summary>
    static readonly (string name, string id)[] bundles =
    {
        ("StarterPack", GameConstants.inAppStarterPack), ("SuperStarterPack", GameConstants.inAppSuperStarterPack),
        ("EconomyPack", GameConstants.inAppEconomyPack), ("SuperEconomyPack", GameConstants.inAppSuperEconomyPack),
        ("MegaPack", GameConstants.inAppMegaPack), ("SuperMegaPack", GameConstants.inAppSuperMegaPack),
        ("WorldFamousPack", GameConstants.inAppWorldFamusPack), ("SuperWorldFamousPack", GameConstants.inAppSuperWorldFamusPack),
    };

    public static void Build()
    {
        GameObject canvas = Kit.Obj("Canvas");
        LevelManager levelManager = Kit.Add<LevelManager>("LevelManager");
        LevelAndUpgradeManager manager = Kit.Add<LevelAndUpgradeManager>("LevelAndUpgradeManager");
        UpgradeItemsManager itemsManager = Kit.Add<UpgradeItemsManager>("UpgradeItemsManager");
        BoostsManager boostsManager = Kit.Add<BoostsManager>("BoostsManager");
        EnergyHandler energy = Kit.Add<EnergyHandler>("EnergyHandler");
        GameObject map = Kit.Obj("Map", canvas);
        GameObject bar = Kit.Obj("Bar", canvas);
        UpgradesAndLevelUI ui = Kit.Add<UpgradesAndLevelUI>("Upgrades", canvas);
        // One UpgradesAndLevelUI instance is shared by the level manager, the upgrade manager, the
        // boosts manager and the energy handler.
        levelManager.ui = manager.ui = boostsManager.ui = energy.ui = ui;
        ui.levelAndUpgradeManager = itemsManager.levelAndUpgradeManager = manager;
        manager.upgradeItemsManager = itemsManager;
        manager.energyHandler = energy;
        // Energy is bought 5 at a time, refills on a 10 timer setting, and costs 4 gems per
        // energy.
        energy.energyBuyAndAdd = 5;
        energy.energyRefillTimer = 10;
        energy.gemsPerEnergy = 4;

        // The bar: coins, gems, energy and keys, and the shop, missions and home buttons.
        ui.coinsForShowOnBar = Counter("Coins", bar, out ui.textForCoins);
        // Each counter's text is written straight into the UI's field through the out parameter.
        ui.gemsForShowOnBar = Counter("Gems", bar, out ui.textForGems);
        energy.energyForShowOnBar = Counter("Energy", bar, out energy.textForEnergy);
        // Tapping the energy counter on the bar opens the buy-energy dialogue.
        Kit.Wire(energy.energyForShowOnBar.gameObject, energy.clickOnBuyEnergyDialogue);
        // The key counter's text is the only entry of newEateryText.
        GameObject keys = Counter("Keys", bar, out Text keyCount).gameObject;
        ui.newEateryText = new[] { keyCount };
        Kit.Btn("Shop", bar, ui.openShopDialogue);
        Kit.Btn("Missions", bar, ui.clickOnAchievmentButton);
        Kit.Btn("Home", bar, ui.goToMainMenu);

        // The map: a node per level; a node takes taps (its own listener) once it is open or completed.
        levelManager.scrollRect = map.AddComponent<ScrollRect>();
        // The array is indexed by level number minus one, so Levels[0] is level 1.
        levelManager.levels = new Level[Levels];
        for (int n = 1; n <= Levels; n++)
        {
            GameObject node = Kit.Btn("Level" + n, map, null);
            // The node's Button starts disabled, and Kit.Btn was given no handler, so the node
            // takes no taps until its Level enables it.
            node.GetComponent<Button>().enabled = false;
            // Kit.Art fills the Level's unset sprite and sound fields, which AddComponent alone
            // leaves empty.
            Level level = levelManager.levels[n - 1] = Kit.Art(node.AddComponent<Level>());
            level.levelManager = levelManager;
            level.levelNumber = n;
            level.requiredKeys = RequiredKeys(n);
            // The scroll value spreads the levels evenly from 0 to 1: level 1 gives 0, level 60
            // gives 1, and level 30 gives 29/59, about 0.49.
            level.valueOfScroll = (n - 1) / (float)(Levels - 1);
            level.selfImage = node.GetComponent<Image>();
            level.starParent = Kit.Obj("Stars", node);
            for (int i = 0; i < 3; i++) Kit.Img("Star" + i, level.starParent, false);
            level.profilePic = Kit.Img("Chef", node, false).gameObject;
            level.circle = Kit.Img("Circle", node, false).gameObject;
            level.particles = Kit.Obj("Particles", node, false);
            level.text = Kit.Txt("Number", node).gameObject;
            level.text.SetActive(false);
            level.keyObject = Kit.Img("Key", node, false).gameObject;
            level.keyObject.AddComponent<Animation>();
            // A won key moves from the bar's key counter to this node's position.
            level.keyMovePosition = new[] { keys.transform, node.transform };
            // Most nodes get an empty door list; only key-gated levels replace it below.
            level.nextKeyDoor = new GameObject[0];
            // This holds only where the key need rises from the previous level, that is at levels
            // 21 (0 to 18) and 41 (18 to 36), so only those two nodes get a key status and a door.
            if (level.requiredKeys > RequiredKeys(n - 1))
            {
                level.slotKeys = level.requiredKeys;
                level.keyStatus = Kit.Txt("KeyStatus", node);
                level.nextKeyDoor = new[] { Kit.Img("Door", node, false).gameObject };
            }
        }
        Kit.Btn("ComingUpBoard", map, ui.clickOnComingUpBoard);

        // The dialogues share one overlay, as the scripts leave it on when one dialogue opens another.
        GameObject dialogues = Kit.Obj("Dialogues", canvas, false);
        GameObject target = ui.targetScreen = Kit.Img("TargetScreen", dialogues, false).gameObject;
        ui.textForLevelNumber = Kit.Txt("Level", target);
        GameObject stars = Kit.Obj("Stars", target);
        // The target screen has three star images, each with a child "Lit" image.
        ui.levelCounterStars = Enumerable.Range(0, 3).Select(i => Kit.Img("Star" + i, stars)).ToArray();
        foreach (Image star in ui.levelCounterStars) Kit.Img("Lit", star.gameObject);
        ui.fillerOfLevelCounter = Kit.Img("Progress", target);
        GameObject targetKeys = Kit.Obj("Keys", target);
        ui.keysOnLevelTarget = Enumerable.Range(0, 3).Select(i => Kit.Img("Key" + i, targetKeys)).ToArray();
        ui.targetImage = Kit.Img("Target", target);
        ui.targetText = Kit.Txt("Count", ui.targetImage.gameObject);
        ui.targetedIcons = Kit.Sprites("target", 3);
        ui.timer = Kit.Img("Timer", target);
        ui.sideTarget = Kit.Img("SideTarget", target);
        // One side-target sprite is made per entry of GameConstants.sideTargetText, so the two
        // arrays line up by index.
        ui.sideTargetImages = Kit.Sprites("sideTarget", GameConstants.sideTargetText.Length);
        Kit.Btn("ShowTarget", target, ui.clickOnShowTargetContent);
        ui.captionForShowTarget = Kit.Img("Caption", target, false).gameObject;
        ui.notificationText = Kit.Txt("Text", ui.captionForShowTarget);
        GameObject boosts = Kit.Obj("Boosts", target);
        // The boosts are created in this order and unlock after levels 9, 11, 14 and 17.
        manager.boosts = new Boosts[]
        {
            Boost<InstantCookBoost>("InstantCook", boosts, boostsManager, 9),
            Boost<SaveBurnBoost>("NoBurn", boosts, boostsManager, 11),
            Boost<NoAngryCustomerBoost>("NoAngryCustomer", boosts, boostsManager, 14),
            Boost<DoubleCoinsBoost>("DoubleCoins", boosts, boostsManager, 17),
        };
        ui.placeOfPlayButton = Kit.Obj("PlayPlace", target);
        ui.playButton = Kit.Btn("Play", target, ui.clickOnPlayButtonOfTargetScreen);
        // The upgrade button starts hidden, and the exclamation handler placed on it as a child
        // drives its animation.
        ui.upgradeButton = Kit.Btn("Upgrade", target, ui.openUpgradeWindow, false);
        ExclaimationAnimationHandler exclamation = Kit.Add<ExclaimationAnimationHandler>("Exclamation", ui.upgradeButton);
        exclamation.upgradeAndLevelUI = ui;
        exclamation.animationOfUpgradeButton = exclamation.gameObject.AddComponent<Animation>();
        // Each close button passes its own dialogue to the shared close handler.
        Kit.Btn("Close", target, () => ui.clickOnCrossButtonOfDialogue(target));

        GameObject info = ui.infoDialogue = Kit.Img("Info", dialogues, false).gameObject;
        ui.infoDialogueText = Kit.Txt("Text", info);
        ui.getEnergyButton = Kit.Btn("GetEnergy", info, ui.clickOnGetEnergyButton, false);
        Kit.Btn("OK", info, () => ui.clickOnCrossButtonOfDialogue(info));
        ui.noJobAvaiableDialogue = Kit.Img("NoJob", dialogues, false).gameObject;
        // The no-job dialogue's OK uses its own handler instead of the shared close.
        Kit.Btn("OK", ui.noJobAvaiableDialogue, ui.clickOnOkbuttonOfFindJob);
        GameObject comingUp = ui.comingUpDialogue = Kit.Img("ComingUp", dialogues, false).gameObject;
        Kit.Btn("OK", comingUp, () => ui.clickOnCrossButtonOfDialogue(comingUp));

        GameObject buyEnergy = energy.energyBuyDialogue = Kit.Img("Energy", dialogues, false).gameObject;
        energy.fullEnergyText = Kit.Txt("Info", buyEnergy);
        energy.textForEnergyRefillTimer = Kit.Txt("Timer", buyEnergy);
        energy.buyButtonOfBuyEnergy = Kit.Btn("Buy", buyEnergy, energy.clickOnBuyEnergyButton);
        energy.energyBuyInfo = Kit.Txt("Price", energy.buyButtonOfBuyEnergy);
        // Watching the video passes the energy handler's reward method as the callback.
        energy.watchVideoButton = Kit.Btn("WatchVideo", buyEnergy, () => ElneRexAds.Show_RewardedVideo(energy.rewardOnRewardedVideo));
        Kit.Btn("Close", buyEnergy, () => energy.closeEnergyDialogue(0));

        GameObject missionsDialogue = ui.missionAndAchievmentDialogue = Kit.Img("Missions", dialogues, false).gameObject;
        // Kit.Art is called here because a component added with AddComponent, unlike one made with
        // Kit.Add, gets no placeholder art.
        AchievmentAndMissionManager missionManager = Kit.Art(missionsDialogue.AddComponent<AchievmentAndMissionManager>());
        missionManager.ui = ui;
        GameObject list = Kit.Obj("List", missionsDialogue);
        // The mission rows follow the order of the missions table.
        missionManager.achievments = missions.Select(m => Mission(m, list, missionManager)).ToArray();
        Kit.Btn("Close", missionsDialogue, () => ui.clickOnCrossButtonOfDialogue(missionsDialogue));

        ShopDialogue(dialogues, ui);
        UpgradeWindows(canvas, ui, itemsManager);

        // Kit.Dialogue builds its own hidden overlay under the canvas, so the exit dialogue stays
        // outside the shared dialogue overlay.
        ui.exitDialogue = Kit.Dialogue("ExitDialogue", canvas);
        Kit.Btn("Yes", ui.exitDialogue, ui.clickOnQuitButton);
        Kit.Btn("No", ui.exitDialogue, ui.clickOnPlayOn);

        Tutorial tutorial = Kit.Add<Tutorial>("Tutorial", canvas);
        tutorial.hand = Kit.Img("Hand", tutorial.gameObject, false).gameObject;
        tutorial.bgForTutorial = Kit.Img("Highlight", tutorial.gameObject, false).gameObject;
        tutorial.dialogueBar = Kit.Img("DialogueBar", tutorial.gameObject, false).gameObject;
        tutorial.textOfCharecter = Kit.Txt("Text", tutorial.dialogueBar);
        // The tutorial's OK passes the bar itself to the tutorial's handler.
        Kit.Btn("OK", tutorial.dialogueBar, () => tutorial.clickOnOnButton(tutorial.dialogueBar));
        // The tutorial gets three empty objects whose transforms serve as the bar's positions.
        tutorial.dialogueBarPositions = Kit.Objs("BarPosition", tutorial.gameObject, 3).Select(o => o.transform).ToArray();
        // Only the upgrade button is listed as a tutorial target object.
        tutorial.objectsForTutorial = new[] { ui.upgradeButton };
    }

    /// <summary>A bar counter: an image that plays its animation on a change, with its number.</summary>
    static Image Counter(string name, GameObject parent, out Text count)
    {
        // The Animation component is what the summary's "plays its animation on a change" relies
        // on.
        Image image = Kit.Img(name, parent);
        image.gameObject.AddComponent<Animation>();
        count = Kit.Txt("Count", image.gameObject);
        return image;
    }

    /// <summary>A boost of the target screen: child 0 its chosen look, child 1 its idle look.</summary>
    static Boosts Boost<T>(string name, GameObject parent, BoostsManager manager, int unlockLevel) where T : Boosts, new()
    {
        // The button gets no handler here, because clickOnBoost belongs to the boost component,
        // which exists only after AddComponent; Wire adds it afterwards.
        GameObject go = Kit.Btn(name, parent, null);
        T boost = Kit.Art(go.AddComponent<T>());
        Kit.Wire(go, boost.clickOnBoost);
        boost.boostsManager = manager;
        // "On" is added before "Off", so it is child 0 and "Off" is child 1, as the boost expects.
        Kit.Img("On", go, false);
        Kit.Img("Off", go, false);
        boost.textForNumberOfBoosts = Kit.Txt("Count", go);
        boost.Recomended = Kit.Img("Recommended", go, false).gameObject;
        // For unlock level 9 the text reads "Complete level 9 to unlock this boost", and the
        // recommended level below is "10-1".
        boost.unlockReqString = "Complete level " + unlockLevel + " to unlock this boost";
        boost.recomendedLevels = new[] { (unlockLevel + 1) + "-1" };
        return boost;
    }

    static Achievment Mission((string name, string counter, string text, int total) m, GameObject list, AchievmentAndMissionManager manager)
    {
        Achievment row = Kit.Add<Achievment>(m.name, list);
        GameObject go = row.gameObject;
        row.achievmentAnMissionManager = manager;
        // The counter key comes first and the shown text second.
        row.nameAndDiscription = new[] { m.counter, m.text };
        row.total = m.total;
        // Every row gives the same reward: 5 gems and 100 coins.
        row.gemsReward = 5;
        row.coinsReward = 100;
        row.nameOfAcievmentOrMission = Kit.Txt("Name", go);
        row.discription = Kit.Txt("Description", go);
        row.statusText = Kit.Txt("Status", go);
        row.gemsAndCoindReward = new[] { Kit.Txt("Gems", go), Kit.Txt("Coins", go) };
        row.filler = Kit.Img("Filler", go);
        // The claim button starts hidden.
        row.claimButton = Kit.Btn("Claim", go, row.clickOnClaimButton, false);
        return row;
    }

    /// <summary>The shop: tabs of boosters (bought with gems), coin and gem packs, bundles (the store).</summary>
    static void ShopDialogue(GameObject dialogues, UpgradesAndLevelUI ui)
    {
        GameObject dialogue = ui.shopDialogue = Kit.Img("Shop", dialogues, false).gameObject;
        Shop shop = Kit.Art(dialogue.AddComponent<Shop>());
        shop.ui = ui;
        string[] tabNames = { "Boosters", "Coins", "Gems", "Bundles" };
        GameObject tabs = Kit.Obj("Tabs", dialogue);
        // There are four tab pages, and only Boosters (index 0) starts active.
        shop.gemsAndCoins = tabNames.Select((t, i) => Kit.Obj(t, dialogue, i == 0)).ToArray();
        // Each tab button's lambda captures its own Select index, so the Gems tab calls
        // clickOnEnableMode(2).
        shop.coinsAndGemsImages = tabNames.Select((t, i) => Kit.Btn(t, tabs, () => shop.clickOnEnableMode(i)).GetComponent<Image>()).ToArray();
        shop.whiteAndBlackSprites = Kit.Sprites("tab", 2);

        GameObject boosters = shop.gemsAndCoins[0];
        // The booster prices are read from GameEconomy.instance when a buy button is tapped, not
        // while the scene is built.
        shop.boostersText = new[]
        {
            Booster("InstantCook", boosters, () => shop.buyInstantBoost(GameEconomy.instance.priceOfInstantBoostPack), () => shop.clickOnBoostInfo("Every dish cooks at once.")),
            Booster("NoBurn", boosters, () => shop.buyNoBurntBoost(GameEconomy.instance.priceOfNoBurntBoostPack), () => shop.clickOnBoostInfo("Nothing burns on the stoves.")),
            Booster("NoAngryCustomer", boosters, () => shop.buyNoAngryCustomerBoost(GameEconomy.instance.priceOfNoAngryBoostPack), () => shop.clickOnBoostInfo("No customer gets angry.")),
            Booster("DoubleCoins", boosters, () => shop.buydoubleCurrencyBoost(GameEconomy.instance.priceOfDoubeleCoinsBoostPack), () => shop.clickOnBoostInfo("Every dish pays double coins.")),
        };

        List<Text> prices = new List<Text>();
        List<string> ids = new List<string>();
        // Pack appends the price text and the store id together, so buyButtonPriceText[i] and
        // inAppIds[i] always describe the same button: 4 coin packs, 4 gem packs, 8 bundles, then
        // remove-ads at index 16.
        GameObject Pack(string name, GameObject tab, string id, UnityAction buy)
        {
            GameObject button = Kit.Btn(name, tab, buy);
            prices.Add(Kit.Txt("Price", button));
            ids.Add(id);
            return button;
        }
        Pack("Coins500", shop.gemsAndCoins[1], GameConstants.coinPackOf500, shop.BuyCoins500);
        Pack("Coins1000", shop.gemsAndCoins[1], GameConstants.coinPackOf1000, shop.BuyCoins1000);
        Pack("Coins1500", shop.gemsAndCoins[1], GameConstants.coinPackOf1500, shop.BuyCoins1500);
        Pack("Coins2000", shop.gemsAndCoins[1], GameConstants.coinPackOf2000, shop.BuyCoins2000);
        Pack("Gems100", shop.gemsAndCoins[2], GameConstants.gemsPackOf100, shop.BuyGems100);
        Pack("Gems250", shop.gemsAndCoins[2], GameConstants.gemsPackOf250, shop.BuyGems250);
        Pack("Gems500", shop.gemsAndCoins[2], GameConstants.gemsPackOf500, shop.BuyGems500);
        Pack("Gems750", shop.gemsAndCoins[2], GameConstants.gemsPackOf750, shop.BuyGems750);
        // The foreach variable is fresh in each iteration, so each bundle button buys its own id.
        foreach ((string name, string id) b in bundles) Pack(b.name, shop.gemsAndCoins[3], b.id, () => shop.buyBundle(b.id));
        // Remove-ads sits on the dialogue itself rather than on a tab page, so it shows whatever
        // tab is open.
        shop.removeAdsButton = Pack("RemoveAds", dialogue, GameConstants.removeAds, shop.BuyRemoveAds);
        shop.buyButtonPriceText = prices.ToArray();
        shop.inAppIds = ids.ToArray();
        shop.freeCoinsButton = Kit.Btn("FreeGems", shop.gemsAndCoins[2], () => ElneRexAds.Show_RewardedVideo(shop.rewardOnRewardedVideo));

        // The boost info dialogue gets its own hidden overlay inside the shop dialogue.
        shop.infoDialogue = Kit.Dialogue("BoostInfo", dialogue);
        shop.infoText = Kit.Txt("Text", shop.infoDialogue);
        Kit.Btn("OK", shop.infoDialogue, shop.clickOnOKbutton);
        Kit.Btn("Close", dialogue, () => ui.clickOnCrossButtonOfDialogue(dialogue));
    }

    static Text Booster(string name, GameObject tab, UnityAction buy, UnityAction info)
    {
        GameObject row = Kit.Img(name, tab).gameObject;
        Kit.Btn("Buy", row, buy);
        Kit.Btn("Info", row, info);
        return Kit.Txt("Count", row);
    }

    /// <summary>The panel of the three restaurants' upgrade windows (UpgradesAndLevelUI's own object) with
    /// every upgrade item of src/ in its restaurant's window, and the two upgrade dialogues.</summary>
    static void UpgradeWindows(GameObject canvas, UpgradesAndLevelUI ui, UpgradeItemsManager manager)
    {
        Type[] tables = { typeof(Table1_Upgrades), typeof(Table2_Upgrades), typeof(Table3_Upgrades) };
        List<UpgradeItems> all = new List<UpgradeItems>();
        ui.upgradeWindows = new GameObject[tables.Length];
        for (int g = 0; g < tables.Length; g++)
        {
            // The windows are children of the UI's own object and start hidden.
            GameObject window = ui.upgradeWindows[g] = Kit.Img("Restaurant" + (g + 1), ui.gameObject, false).gameObject;
            GameObject items = Kit.Obj("Items", window);
            Type table = tables[g];
            // Reflection finds every subclass of this restaurant's table type in its assembly,
            // including indirect ones; sorting by name fixes the order, since GetTypes gives no
            // defined order.
            List<UpgradeItems> mine = table.Assembly.GetTypes().Where(t => t.IsSubclassOf(table)).OrderBy(t => t.Name)
                .Select(t => UpgradeItem(t, items, g, manager)).ToList();
            // An item that changes another's look (a maker and its coins upgrade) holds that item.
            foreach (UpgradeItems item in mine)
                foreach (FieldInfo f in item.GetType().GetFields().Where(f => f.FieldType.IsSubclassOf(typeof(UpgradeItems))))
                    f.SetValue(item, mine.First(other => other.GetType() == f.FieldType));
            all.AddRange(mine);
            Kit.Btn("Continue", window, ui.clickOnContineuButton);
        }
        // The manager's list holds restaurant 1's items first, then 2's, then 3's.
        manager.upgradeItems = all.ToArray();

        GameObject upgradeDialogues = Kit.Obj("UpgradeDialogues", canvas, false);
        GameObject dialogue = ui.upgradeItemDialogue = Kit.Img("UpgradeItem", upgradeDialogues, false).gameObject;
        ui.nameOfUpgrade = Kit.Txt("Name", dialogue);
        // The indices of textOfInformation are fixed here: 0 is the item price, 1 and 2 the
        // shortfall's coins and gems, and 3 to 6 the out-of-coins price, balance, coins and gems.
        Text[] texts = new Text[7];
        texts[0] = Kit.Txt("Price", dialogue);
        ui.quatityInformationPart = Part("Quantity", dialogue, out ui.quantityImageOfDialogue, out ui.textQuantityOfDialogue);
        ui.advantageInformationPart = Part("Advantage", dialogue, out ui.advatageImageOfDialogue, out ui.textAdvantageOfDialogue);
        // The shortfall part starts hidden.
        ui.dialogueInformationPart = Kit.Obj("Shortfall", dialogue, false);
        texts[1] = Kit.Txt("Coins", ui.dialogueInformationPart);
        texts[2] = Kit.Txt("Gems", ui.dialogueInformationPart);
        Kit.Btn("Buy", dialogue, ui.clickOnBuyUpgradeButton);
        Kit.Btn("Close", dialogue, ui.clickOnCrossButtonOfUpgradeDialogue);
        GameObject outOfCoins = ui.outOfCurrencyDialogue = Kit.Img("OutOfCoins", upgradeDialogues, false).gameObject;
        texts[3] = Kit.Txt("Price", outOfCoins);
        texts[4] = Kit.Txt("Balance", outOfCoins);
        texts[5] = Kit.Txt("Coins", outOfCoins);
        texts[6] = Kit.Txt("Gems", outOfCoins);
        Kit.Btn("BuyWithGems", outOfCoins, ui.clickOnBuyUpgradeFromOutOfCurrencyButton);
        Kit.Btn("Close", outOfCoins, () => ui.clickOnCrossButtonOfDialogue(outOfCoins));
        ui.textOfInformation = texts;
    }

    /// <summary>An upgrade item (its own listener taps it): child 0 holds the recommendation mark last;
    /// three pictures for each of its steps.</summary>
    static UpgradeItems UpgradeItem(Type type, GameObject parent, int table, UpgradeItemsManager manager)
    {
        // No handler is set here, because the item's own listener handles taps.
        GameObject go = Kit.Btn(type.Name, parent, null);
        UpgradeItems item = (UpgradeItems)go.AddComponent(type);
        // Sprite[] fields get three pictures first; Kit.Art then skips them, since they are no
        // longer null, instead of giving them one-element arrays.
        foreach (FieldInfo f in type.GetFields().Where(f => f.FieldType == typeof(Sprite[])))
            f.SetValue(item, Kit.Sprites(f.Name, 3));
        Kit.Art(item);
        item.upgradeItemsManager = manager;
        item.tableNumber = table;
        // For a hypothetical type named "T1_Juice_Maker_Upgrade", dropping "Upgrade" and the part
        // before the first underscore, then empty parts, gives "Juice Maker".
        item.nameOfItem = string.Join(" ", type.Name.Replace("Upgrade", "").Split('_').Skip(1).Where(w => w.Length > 0));
        // "Marks" is created before the other children, so it is child 0 of the item.
        Kit.Img("Recommended", Kit.Obj("Marks", go), false);
        item.priceInfo = Kit.Img("Price", go).gameObject;
        item.coinsInfoText = Kit.Txt("Coins", item.priceInfo);
        item.boxImage = Kit.Img("Lock", go);
        item.finishUpgradeImage = Kit.Img("Done", go, false);
        return item;
    }

    static GameObject Part(string name, GameObject dialogue, out Image[] images, out Text[] texts)
    {
        GameObject part = Kit.Obj(name, dialogue, false);
        // Index 0 is the current value and index 1 the upgraded value, for both the images and the
        // texts.
        images = new[] { Kit.Img("From", part), Kit.Img("To", part) };
        texts = new[] { Kit.Txt("FromText", part), Kit.Txt("ToText", part) };
        return part;
    }
}
