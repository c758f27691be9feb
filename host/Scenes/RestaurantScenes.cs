// Scenes 2, 3 and 4, the restaurants (gpNumber 0, 1, 2). The part the three share is built here: the
// managers, customers with their places and order bubbles, the top bar (target, clock or customers,
// combo, power-ups with auto-serve), the dialogues, the tutorial, cupcakes and the dustbin. Each
// restaurant's builder (Restaurant1, ...) opens a Kitchen with its own Table and manager types, adds
// its stoves, plates, items, makers and holders through the Kitchen's helpers, and closes it.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class RestaurantScenes
{
    static readonly string[] tips =
    {
        "Tip: serve the customer who waits longest first.",
        "Tip: a stove left alone burns what is on it.",
        "Tip: upgrades make dishes faster and pricier.",
    };

    public static void Build(int gpNumber)
    {
        if (gpNumber == 0) Restaurant1.Build();
        else if (gpNumber == 1) Restaurant2.Build();
        else Restaurant3.Build();
    }

    /// <summary>The shared part of a restaurant, with the table's own Table and manager types.</summary>
    public static Kitchen Open<TTable, TStoves, TPlates, THolders, TCustomers, TItems>()
        where TTable : Table, new() where TStoves : StoveManager, new() where TPlates : PlateManager, new()
        where THolders : ReadyToServeItemHolderManager, new() where TCustomers : CustomerManager, new()
        where TItems : ItemManager, new()
    {
        Kitchen k = new Kitchen();
        k.canvas = Kit.Obj("Canvas");
        GameObject managers = Kit.Obj("Managers", k.canvas);
        k.table = k.Part<TTable>("Table", managers);
        k.table.unlockItemTutorialLevels = new int[0];
        k.table.unlockItemsbyLevel = new GameObject[0];
        k.stoveManager = k.Part<TStoves>("StoveManager", managers);
        k.plateManager = k.Part<TPlates>("PlateManager", managers);
        k.holderManager = k.Part<THolders>("ReadyToServeItemHolderManager", managers);
        k.makerManager = k.Part<MakerManager>("MakerManager", managers);
        k.customerManager = k.Part<TCustomers>("CustomerManager", managers);
        k.itemManager = k.Part<TItems>("ItemManager", managers);
        k.uiManager = k.Part<UiMAnager>("UiMAnager", managers);
        k.gameComplete = k.Part<GameComplete>("GameComplete", managers);
        k.counter = Kit.Obj("Counter", k.canvas);
        k.dustbin = k.Part<Dustbin>("Dustbin");
        CupCakes cupCakes = k.Part<CupCakes>("CupCakes");
        cupCakes.parent = k.canvas.transform;
        cupCakes.cupcakeText = Kit.Txt("Count", cupCakes.gameObject);
        cupCakes.byDefaultUnlock = true;
        Customers(k, 6, 4);
        TopBar(k);
        Dialogues(k);
        Tutorial(k);
        k.uiManager.loading = Kit.Obj("Loading", k.canvas, false);
        k.uiManager.fillLoadingImage = Kit.Img("Fill", k.uiManager.loading);
        k.uiManager.tipsText = Kit.Txt("Tips", k.uiManager.loading);
        k.uiManager.tips = tips;
        return k;
    }

    /// <summary>Customers wait out of sight at the entry; each is sent to a free place and walks out
    /// to the exit. An order bubble has three order slots of four ingredient pictures and a tick.</summary>
    static void Customers(Kitchen k, int count, int places)
    {
        GameObject hall = Kit.Obj("Customers", k.canvas);
        Transform exit = k.Spot("Exit", hall), entry = k.Spot("Entry", hall);
        List<CustomerStayPosition> seats = new List<CustomerStayPosition>();
        for (int i = 0; i < places; i++)
        {
            CustomerStayPosition seat = k.Part<CustomerStayPosition>("Place" + i, hall);
            seat.timeToReachPosition = 1f;
            seat.timeToOutPosition = 1f;
            seats.Add(seat);
        }
        List<Customer> customers = new List<Customer>();
        for (int i = 0; i < count; i++)
        {
            Customer c = k.Part<Customer>("Customer" + i, hall, false);
            c.transform.position = entry.position;
            c.scale = 1f;
            c.isMan = i % 2 == 0;
            c.orderID = new List<string>();
            c.body = Kit.Obj("Body", c.gameObject);
            c.body.AddComponent<Animator>();
            Kit.Img("Shadow", c.body);
            Kit.Img("Face", c.body);
            c.orderBox = Kit.Img("OrderBox", c.gameObject, false).gameObject;
            c.orders = new GameObject[3];
            c.ordersPositions = new Transform[3];
            for (int a = 0; a < 3; a++)
            {
                c.ordersPositions[a] = k.Spot("OrderPosition" + a, c.orderBox);
                c.orders[a] = Kit.Obj("Order" + a, c.orderBox, false);
                for (int b = 0; b < 4; b++) Kit.Img("Ingredient" + b, c.orders[a], false).gameObject.AddComponent<IngridientName>();
                Kit.Img("Done", c.orders[a], false);
            }
            c.patienceBar = Kit.Img("Fill", Kit.Obj("Patience", c.gameObject, false));
            c.targetedImage = Kit.Img("Target", c.gameObject);
            c.coinsText = Kit.Txt("Combo", c.gameObject);
            c.coinsCollectText = Kit.Txt("Coins", c.gameObject);
            c.coinsParticles = Kit.Obj("CoinsParticles", c.gameObject, false);
            c.positionsOfCustomer = new[] { exit, entry };
            c.positionsOfMoveTargetImages = new[] { k.Spot("TargetHome", c.gameObject), k.Spot("TargetBar", c.gameObject), k.Spot("TargetUp", c.gameObject) };
            c.textPositions = new[] { k.Spot("TextUp", c.gameObject), k.Spot("TextHome", c.gameObject) };
            customers.Add(c);
        }
        k.customerManager.customers = customers.ToArray();
        k.customerManager.stayPositions = seats.ToArray();
    }

    /// <summary>The top bar (UiMAnager.gamePlayUI): pause, coins, gems, target, clock or customers,
    /// combo, the ad button and the power-ups with auto-serve.</summary>
    static void TopBar(Kitchen k)
    {
        UiMAnager ui = k.uiManager;
        GameObject top = ui.gamePlayUI = Kit.Obj("GamePlayUI", k.canvas);
        Kit.Btn("PauseButton", top, ui.clickOnPauseButton);
        ui.textForCoins = Kit.Txt("Coins", top);
        ui.textForGems = Kit.Txt("Gems", top);
        ui.progressText = Kit.Txt("Progress", top);
        TargetedScript target = ui.targetedScript = k.targetedScript = k.Part<TargetedScript>("Target", top);
        target.targetedIcon = Kit.Img("Icon", target.gameObject);
        target.targetCurrentText = Kit.Txt("Current", target.gameObject);
        target.targetTotalText = Kit.Txt("Total", target.gameObject);
        target.fillBar = Kit.Img("Bar", target.gameObject);
        target.sideTargetImage = Kit.Img("SideTarget", target.gameObject);
        TimerOrCustomer clock = ui.timerOrCustomer = k.Part<TimerOrCustomer>("TimerOrCustomer", top);
        clock.customerOfTimer = Kit.Img("Icon", clock.gameObject);
        clock.textOfTask = Kit.Txt("Count", clock.gameObject);
        clock.timeToAdd = 40;
        Combo combo = ui.combo = k.Part<Combo>("Combo", top);
        combo.comboTimer = 5f;
        combo.animateCircle = Kit.Img("Circle", combo.gameObject);
        combo.comboCounterImages = Enumerable.Range(0, 3).Select(i => Kit.Img("Counter" + i, combo.gameObject)).ToArray();
        foreach (Image image in combo.comboCounterImages) image.enabled = false;
        k.table.AnimationButton = Kit.Btn("AdButton", top, k.table.clickOnAdButton, false);
        k.table.AnimationButton.AddComponent<Animation>();

        PowerUp powerUp = k.table.powerUps = k.Part<PowerUp>("PowerUps", top);
        powerUp.positions = Enumerable.Range(0, 4).Select(i => k.Spot("Slot" + i, powerUp.gameObject)).ToArray();
        powerUp.positionStatus = new bool[4];
        string[] names = { "HappyCustomers", "NoBurn", "InstantCook", "DoubleCoins" };
        powerUp.powerUpImages = names.Select(n => Kit.Img(n, powerUp.gameObject, false)).ToArray();
        AutoServeCustomerBoost autoServe = powerUp.autoServe = k.Part<AutoServeCustomerBoost>("AutoServe", powerUp.gameObject);
        autoServe.powerUp = powerUp;
        autoServe.priceOfPowerUp = 20;
        Kit.Wire(autoServe.gameObject, autoServe.clickOnPowerUp);
        Kit.Img("Active", autoServe.gameObject, false);
        Kit.Img("Idle", autoServe.gameObject, false);
        autoServe.textForNumberOfBoosts = Kit.Txt("Count", autoServe.gameObject);
        autoServe.Particles = Kit.Obj("Particles", autoServe.gameObject, false);
        autoServe.HighlightBG = Kit.Img("Highlight", autoServe.gameObject, false).gameObject;
    }

    /// <summary>All dialogues sit under one overlay, as the scripts show and hide a dialogue through
    /// its parent and keep the parent up under the end screens.</summary>
    static void Dialogues(Kitchen k)
    {
        UiMAnager ui = k.uiManager;
        GameComplete gc = k.gameComplete;
        GameObject overlay = Kit.Obj("Dialogues", k.canvas, false);

        GameObject pause = ui.pauseDialogue = Kit.Img("PauseDialogue", overlay, false).gameObject;
        ui.levelNumberOnPauseDialogue = Kit.Txt("Level", pause);
        Kit.Btn("Resume", pause, () => ui.clickOnContineuButton(pause));
        Kit.Btn("Exit", pause, ui.clickOnExitButton);

        GameObject energy = ui.energyDialogue = Kit.Img("EnergyDialogue", overlay, false).gameObject;
        Kit.Btn("Yes", energy, ui.clickOnYesEnergyButton);
        Kit.Btn("No", energy, () => ui.clickOnContineuButton(energy));

        GameObject warning = ui.warningDialogue = Kit.Img("WarningDialogue", overlay, false).gameObject;
        ui.imageOfAlertDialogue = Kit.Img("Icon", warning);
        ui.warningHeading = Kit.Txt("Heading", warning);
        ui.warningdialogueText = Kit.Txt("Text", warning);
        ui.priceOfWarningDialogue = Kit.Txt("Price", warning);
        Kit.Btn("Buy", warning, ui.clickOnBuyButtonOfWarningDialogue);
        Kit.Btn("No", warning, ui.clickOnNoButtonOdWarningDialogue);

        GameObject rate = ui.rateDialogue = Kit.Img("RateDialogue", overlay, false).gameObject;
        Kit.Btn("Like", rate, ui.clickOnLikeButton);
        Kit.Btn("DontLike", rate, ui.clickOnDontLikeButton);
        Kit.Btn("NotNow", rate, ui.clickOnNotNow);

        Shop shop = k.Part<Shop>("ShopDialogue", overlay, false);
        ui.shopDialogue = shop.gameObject;
        shop.boostersText = Enumerable.Range(0, 4).Select(i => Kit.Txt("Boosts" + i, shop.gameObject)).ToArray();
        shop.buyButtonPriceText = new[]
        {
            Kit.Txt("Price", Kit.Btn("Gems100", shop.gameObject, shop.BuyGems100)),
            Kit.Txt("Price", Kit.Btn("Gems250", shop.gameObject, shop.BuyGems250)),
            Kit.Txt("Price", Kit.Btn("Gems500", shop.gameObject, shop.BuyGems500)),
            Kit.Txt("Price", Kit.Btn("Gems750", shop.gameObject, shop.BuyGems750)),
        };
        Kit.Btn("Close", shop.gameObject, ui.clickOnCrossButtonOfShop);

        GameObject complete = gc.levelCompleteDialogue = Kit.Img("LevelComplete", overlay, false).gameObject;
        gc.levelText = new[] { Kit.Txt("Level", complete), null };
        GameObject[] rewards = Kit.Objs("Reward", complete, 4, false);
        gc.combinationOfReward = rewards;
        gc.totalCoinsText = Kit.Txt("Coins", rewards[0]);
        gc.gemsText = Kit.Txt("Gems", rewards[1]);
        gc.keyText = Kit.Txt("Key", rewards[2]);
        gc.comboText = Kit.Txt("Combo", rewards[3]);
        gc.starsParticles = Enumerable.Range(0, 3).Select(i => Kit.Obj("Stars" + i, complete, false).AddComponent<ParticleSystem>()).ToArray();
        gc.nextButtons = new[]
        {
            Kit.Btn("Next", complete, gc.clickOnNext, false),
            Kit.Btn("WatchVideo", complete, () => ElneRexAds.Show_RewardedVideo(gc.rewardOnRewardedVideo), false),
        };
        gc.nextButtonPos = k.Spot("NextButtonPosition", complete);
        Kit.Btn("Replay", complete, gc.clickOnReplay);
        Kit.Btn("Home", complete, gc.clickOnHome);

        GameObject fail = gc.levelFailDialogue = Kit.Img("LevelFail", overlay, false).gameObject;
        gc.levelText[1] = Kit.Txt("Level", fail);
        gc.targetImageOnLevelFail = Kit.Img("Target", fail);
        gc.targetTextForLevelFail = new[] { Kit.Txt("Current", gc.targetImageOnLevelFail.gameObject), Kit.Txt("Total", gc.targetImageOnLevelFail.gameObject) };
        gc.sideTarget = Kit.Img("SideTarget", fail);
        gc.sideTarget.enabled = false;
        gc.earnedCoinsOnLevelFail = Kit.Txt("Coins", fail);
        Kit.Btn("Replay", fail, gc.clickOnReplay);
        Kit.Btn("Home", fail, gc.clickOnHome);

        AutoServeCustomerBoost autoServe = k.table.powerUps.autoServe;
        autoServe.shopDialogue = ui.shopDialogue;
        GameObject info = autoServe.infoDialogue = Kit.Img("AutoServeInfo", overlay, false).gameObject;
        autoServe.infoText = Kit.Txt("Text", info);
        Kit.Btn("Close", info, () => autoServe.clickOnCrossButtonOfDialogue(info));
        GameObject buy = autoServe.buyDialogue = Kit.Img("AutoServeBuy", overlay, false).gameObject;
        autoServe.buyInfoText = Kit.Txt("Text", buy);
        autoServe.priceText = Kit.Txt("Price", buy);
        autoServe.dialogueInformationPart = Kit.Obj("Information", buy, false);
        autoServe.textOfInformation = Kit.Txt("Text", autoServe.dialogueInformationPart);
        autoServe.moreCoinsRequiredObject = Kit.Img("MoreGemsRequired", autoServe.dialogueInformationPart, false).gameObject;
        autoServe.buyBoostButton = Kit.Btn("Buy", buy, autoServe.clickOnOkButton, false);
        autoServe.buyGemsButton = Kit.Btn("BuyGems", buy, autoServe.clickOnOkButton, false);
        autoServe.buyFreeButton = Kit.Btn("Free", buy, autoServe.clickOnOkButton, false);
        Kit.Btn("Close", buy, () => autoServe.clickOnCrossButtonOfDialogue(buy));
    }

    /// <summary>The hand, the highlight and the character's bar; the table's builder names the
    /// objects the hints point at (Tutorial.objectsForTutorial).</summary>
    static void Tutorial(Kitchen k)
    {
        Tutorial tutorial = k.tutorial = k.Part<Tutorial>("Tutorial", k.canvas);
        tutorial.objectsForTutorial = new GameObject[0];
        tutorial.bgForTutorial = Kit.Img("Highlight", tutorial.gameObject, false).gameObject;
        tutorial.hand = Kit.Img("Hand", tutorial.gameObject, false).gameObject;
        tutorial.dialogueBar = Kit.Img("DialogueBar", tutorial.gameObject, false).gameObject;
        tutorial.textOfCharecter = Kit.Txt("Text", tutorial.dialogueBar);
        tutorial.dialogueBarPositions = Enumerable.Range(0, 3).Select(i => k.Spot("BarPosition" + i, tutorial.gameObject)).ToArray();
    }
}

/// <summary>A restaurant scene being built: its shared objects and managers, and the stoves, plates,
/// holders, makers and items that the table's builder adds; Close hands them to their managers and
/// fills every manager field still empty with the scene's one object of that type.</summary>
public class Kitchen
{
    public GameObject canvas, counter;
    public Table table;
    public StoveManager stoveManager;
    public PlateManager plateManager;
    public ReadyToServeItemHolderManager holderManager;
    public MakerManager makerManager;
    public CustomerManager customerManager;
    public ItemManager itemManager;
    public UiMAnager uiManager;
    public GameComplete gameComplete;
    public TargetedScript targetedScript;
    public Tutorial tutorial;
    public Dustbin dustbin;
    public readonly List<Stove> stoves = new List<Stove>();
    public readonly List<Plate> plates = new List<Plate>();
    public readonly List<ReadyToServeItemHolder> holders = new List<ReadyToServeItemHolder>();
    public readonly List<Maker> makers = new List<Maker>();
    public readonly List<Item> items = new List<Item>();
    int spots;

    /// <summary>The side target's picture on the top bar (a tutorial hint points at it).</summary>
    public GameObject SideTarget { get { return targetedScript.sideTargetImage.gameObject; } }

    /// <summary>An empty object at a place of its own, for the positions the scripts move things to.</summary>
    public Transform Spot(string name, GameObject parent)
    {
        GameObject go = Kit.Obj(name, parent);
        go.transform.position = new Vector3(10 * ++spots, 0, 0);
        return go.transform;
    }

    /// <summary>A picture (on the counter unless a parent is given) at a place of its own with
    /// component T; its unset sprite arrays get four blanks (upgrade levels and states index them),
    /// its other art one blank.</summary>
    public T Part<T>(string name, GameObject parent = null, bool active = true) where T : Component, new()
    {
        GameObject go = Kit.Img(name, parent ?? counter, active).gameObject;
        go.transform.position = new Vector3(10 * ++spots, 0, 0);
        T c = go.AddComponent<T>();
        foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
            if (f.FieldType == typeof(Sprite[]) && f.GetValue(c) == null) f.SetValue(c, Kit.Sprites(f.Name, 4));
        return Kit.Art(c);
    }

    /// <summary>A stove (locked until its upgrade count reaches unlockedNumber) with its timer (fill
    /// and icon), lock, two smokes and the place its item sits.</summary>
    public T Stove<T>(string name, int unlockedNumber) where T : Stove, new()
    {
        T s = Part<T>(name);
        s.unlockedNumber = unlockedNumber;
        s.isLocked = true;
        s.scaleOfItem = 1f;
        s.timer = Kit.Img("Timer", s.gameObject, false).gameObject;
        s.timer.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
        Kit.Img("Fill", s.timer);
        Kit.Img("Icon", s.timer);
        s.lockOfStove = Kit.Img("Lock", s.gameObject).gameObject;
        s.smoke = Kit.Objs("Smoke", s.gameObject, 2, false);
        s.unlockParticles = Kit.Obj("UnlockParticles", s.gameObject, false);
        s.positionOfItem = Spot("ItemPosition", s.gameObject);
        stoves.Add(s);
        return s;
    }

    /// <summary>A plate ("Plate") on a stand named name, shown when its upgrade count reaches
    /// unlockedNumber; what is placed on it goes under its "Items". Its Button counts taps towards the
    /// double tap that bins it.</summary>
    public T Plate<T>(string name, int unlockedNumber) where T : Plate, new()
    {
        GameObject stand = Kit.Obj(name, counter, false);
        stand.transform.position = new Vector3(10 * ++spots, 0, 0);
        T p = Part<T>("Plate", stand);
        p.transform.position = stand.transform.position;
        p.gameObject.AddComponent<Animation>();
        p.unlockedNumber = unlockedNumber;
        p.isLocked = true;
        p.isClickable = true;
        p.originalPosition = stand.transform;
        p.positionOfItems = Spot("ItemsPosition", p.gameObject);
        p.parentOfItems = Kit.Obj("Items", p.gameObject).transform;
        p.unlockParticles = Kit.Obj("UnlockParticles", p.gameObject, false);
        Kit.Wire(p.gameObject, p.increaseDoubleTapCounter);
        plates.Add(p);
        return p;
    }

    /// <summary>A tappable item on the counter; a cooking item also gets its cooked picture (child 0)
    /// and the fire effects, off until it cooks.</summary>
    public T Item<T>(string name, bool active = true) where T : Item, new()
    {
        T item = Part<T>(name, null, active);
        item.gameObject.AddComponent<Animation>();
        item.isClickable = true;
        if (item is CookingItem)
        {
            item.gameObject.AddComponent<_2dxFX_Fire>().enabled = false;
            Image cooked = Kit.Img("Cooked", item.gameObject);
            cooked.color = new Color(1, 1, 1, 0);
            cooked.gameObject.AddComponent<_2dxFX_Fire>().enabled = false;
        }
        item.unlockParticles = Kit.Obj("UnlockParticles", item.gameObject, false);
        items.Add(item);
        return item;
    }

    /// <summary>A holder for ready items, shown when unlocked; an item reaches it through two points.</summary>
    public T Holder<T>(string name, int unlockNumber) where T : ReadyToServeItemHolder, new()
    {
        T h = Part<T>(name, null, false);
        h.unlockNumber = unlockNumber;
        h.isLocked = true;
        h.reachingTime = 0.2f;
        h.positionOfItem = new[] { Spot("Way", h.gameObject), Spot("Place", h.gameObject) };
        holders.Add(h);
        return h;
    }

    /// <summary>A machine with its timer (child 0 the fill) and, as its child itemName, the ready item
    /// it copies (shown or hidden), which knows its maker.</summary>
    public TMaker Maker<TMaker, TItem>(string name, string itemName, bool itemShown) where TMaker : Maker, new() where TItem : ReadyToServeItems, new()
    {
        TMaker m = Part<TMaker>(name);
        m.isClickable = true;
        m.timer = Kit.Img("Timer", m.gameObject, false).gameObject;
        Kit.Img("Fill", m.timer);
        m.unlockParticles = Kit.Obj("UnlockParticles", m.gameObject, false);
        TItem r = Part<TItem>(itemName, m.gameObject, itemShown);
        r.gameObject.AddComponent<Animation>();
        r.isClickable = true;
        r.maker = m;
        m.readyToServeItem = r;
        makers.Add(m);
        return m;
    }

    /// <summary>Hands the parts to their managers and fills each empty field whose type is one of the
    /// scene's managers (Table, the managers, UiMAnager, GameComplete, Combo, PowerUp, ...).</summary>
    public void Close()
    {
        stoveManager.stoves = stoves.ToArray();
        plateManager.plates = plates.ToArray();
        holderManager.readyToServeHolder = holders.ToArray();
        makerManager.makers = makers.ToArray();
        itemManager.items = items.ToArray();
        object[] pool = { table, stoveManager, plateManager, holderManager, makerManager, customerManager, itemManager, uiManager,
            gameComplete, uiManager.combo, uiManager.timerOrCustomer, targetedScript, table.powerUps, table.powerUps.autoServe, tutorial, dustbin };
        foreach (MonoBehaviour mb in All(canvas.transform).SelectMany(t => t.gameObject.GetComponents<MonoBehaviour>()))
            foreach (FieldInfo f in mb.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (f.GetValue(mb) != null || f.FieldType.IsValueType) continue;
                object manager = pool.FirstOrDefault(f.FieldType.IsInstanceOfType);
                if (manager != null) f.SetValue(mb, manager);
            }
    }

    static IEnumerable<Transform> All(Transform t)
    {
        yield return t;
        foreach (Transform child in t)
            foreach (Transform x in All(child)) yield return x;
    }
}
