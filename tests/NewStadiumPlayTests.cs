using System;
using System.Linq;
using System.Reflection;
using GameServer;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// New stadium play: training, lockers, concessions, the slide tray, the stadium
/// upgrade and the StadiumLoad shop, on the "Stadium v4" objects built the way the editor wires them,
/// after the real login of the seed user (team-1001).
/// </summary>
public class NewStadiumPlayTests : GameTest
{
    /// <summary>
    /// The login id whose server record the tests both seed and read back through Server.GetUser.
    /// </summary>
    private const string Me = "seed-user-1";
    /// <summary>
    /// Scene handles set by Stadium or StadiumLoadShop. xUnit makes a new instance for each test,
    /// so they start unset every time.
    /// </summary>
    private GameObject root, locker, room;
    private GameObject[] stands;
    private Wallet wallet;
    private ZoneFactory factory;
    private StadiumLoad stadiumLoad;
    private ShopLogic shop;
    private TrainingScreenDisplay trainingScreen;
    private LockerScreenDisplay lockerScreen;
    private ConcessionScreenDisplay concessionScreen;
    private SlideTray tray;
    private StadiumUpgradeScreenDisplay upgradeScreen;
    private MasterCamera masterCamera;
    private GameObject stadiumButton, upgradeGoldButton, receptionButton;
    private ShopLogicv2 shopV2;
    /// <summary>
    /// The room type saved for zone7a just before activation. A test can set it empty before
    /// calling Stadium to leave the room unbuilt.
    /// </summary>
    private string room7aType = "Recpt";

    private static GameServerStandIn Server { get { return GameServerStandIn.Instance; } }

    // ---- the start and the scene ----

    // Fills the public Text/Image/GameObject fields still empty with new children, arrays with none.
    private static T Wire<T>(T c) where T : Component
    {
        // Works like the other test class's Wire but returns the component for chaining. It makes
        // GameObjects with Make's default flag and also fills Animator fields, calling
        // AddComponent<T> by reflection for each field's type.
        foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (f.GetValue(c) != null) continue;
            if (f.FieldType == typeof(GameObject)) f.SetValue(c, Make(f.Name, c.gameObject));
            else if (f.FieldType == typeof(Text) || f.FieldType == typeof(Image) || f.FieldType == typeof(Animator))
                f.SetValue(c, typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(f.FieldType).Invoke(Make(f.Name, c.gameObject), null));
            else if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
        }
        return c;
    }

    /// <summary>
    /// Returns the button's object so it can be stored in a field and clicked later.
    /// </summary>
    private static GameObject Btn(string name, GameObject parent, UnityAction onClick)
    {
        GameObject go = Make(name, parent);
        go.AddComponent<Button>().onClick.AddListener(onClick);
        return go;
    }

    /// <summary>
    /// Creates an inactive zone with a collider and an inactive highlight child, which the tray
    /// test expects to light up when the stand is chosen.
    /// </summary>
    private GameObject Zone(string name)
    {
        GameObject zone = Make(name, root, false);
        zone.AddComponent<BoxCollider2D>();
        Make("highlight", zone, false);
        return zone;
    }

    /// <summary>
    /// Needs tray already assigned because the RoomTrigger is linked to it here, which is why
    /// Stadium creates the tray before any zone.
    /// </summary>
    private GameObject Trigger(GameObject zone)
    {
        GameObject trigger = Make("trigger", zone);
        trigger.AddComponent<BoxCollider2D>();
        trigger.AddComponent<RoomTrigger>().SlideTrayScript = tray;
        return trigger;
    }

    // Level 1 (and 2, same zones): locker zone1z, concessions zone7b/zone8b, custom room zone7a with
    // its 3D zone (room7aType built there); players "playerN" at the given zones (their profile comes
    // from the login).
    private void Stadium(params (int player, string zone)[] players)
    {
        // The root stays inactive until every reference below is set.
        root = Make("Stadium v4", null, false);
        Add<ResponseMapper>("ResponseMapper", root);
        masterCamera = Add<MasterCamera>("Main Camera", root);
        // The camera component is assigned as selectedCamera before Wire runs, so Wire leaves it
        // in place.
        masterCamera.selectedCamera = masterCamera.gameObject.AddComponent<Camera>();
        Wire(masterCamera);
        wallet = Wire(Add<Wallet>("Wallet", root));

        // Buttons are created and assigned before Wire so Wire keeps them and their listeners
        // instead of making plain placeholders.
        trainingScreen = Add<TrainingScreenDisplay>("TrainingScreen", root);
        trainingScreen.wallet = wallet;
        trainingScreen.goldButton = Btn("goldButton", trainingScreen.gameObject, trainingScreen.goldButtonPressed);
        trainingScreen.diamondButton = Btn("diamondButton", trainingScreen.gameObject, trainingScreen.diamondButtonPressed);
        Wire(trainingScreen);
        lockerScreen = Add<LockerScreenDisplay>("LockerScreen", root);
        lockerScreen.diamondButton = Btn("diamondButton", lockerScreen.gameObject, lockerScreen.diamondButtonPressed);
        Wire(lockerScreen);
        concessionScreen = Wire(Add<ConcessionScreenDisplay>("ConcessionScreen", root));

        // The tray gets an animated StadiumTray and a room info screen with two time and two value
        // texts. The info test reads index 1 of those texts. The info screens start hidden.
        tray = Add<SlideTray>("SlideTray", root);
        tray.StadiumTray = Make("StadiumTray", tray.gameObject, false);
        tray.StadiumTray.AddComponent<Animator>();
        tray.TrainingRoomScript = Wire(Add<TrainingRoomInfoDisplay>("RoomInfo", root));
        tray.TrainingRoomScript.trainingTimes = new[] { Add<Text>("t0", root), Add<Text>("t1", root) };
        tray.TrainingRoomScript.stateValues = new[] { Add<Text>("v0", root), Add<Text>("v1", root) };
        tray.TrainingRoomScript.gameObject.SetActive(false);
        StadiumInfoScreenDisplay stadiumInfo = Add<StadiumInfoScreenDisplay>("StadiumInfo", root);
        stadiumInfo.WalletScript = wallet;
        Wire(stadiumInfo).gameObject.SetActive(false);
        tray.StadiumInfoScreen = stadiumInfo.gameObject;
        tray.ConcessionInfoScreen = Wire(Add<ConcessionInfoDisplay>("ConcessionInfo", root)).gameObject;
        tray.ConcessionInfoScreen.SetActive(false);
        tray.upgradeButton = Btn("upgradeButton", tray.gameObject, tray.UpgradeButtonTrigger);
        tray.stadiumInfoButton = Btn("stadiumInfoButton", tray.gameObject, tray.StadiumInfoButton);
        tray.infoButton = Btn("infoButton", tray.gameObject, tray.InfoButtonTrigger);
        tray.infoConcessionButton = Btn("infoConcessionButton", tray.gameObject, tray.ConcessionInfoButtonTrigger);
        tray.collectButton = Btn("collectButton", tray.gameObject, tray.slideCollectButton);
        // The StadiumButton opens the tray on the stadium itself.
        stadiumButton = Btn("StadiumButton", root, tray.StadiumTrigger);

        locker = Zone("zone1z");
        locker.AddComponent<LockerZone>();
        stands = new[] { Zone("zone7b"), Zone("zone8b") };
        foreach (GameObject stand in stands)
        {
            ConcessionZone zone = stand.AddComponent<ConcessionZone>();
            zone.WalletScript = wallet;
            zone.RoomTrigger = Trigger(stand);
            // Each concession is wired after WalletScript and RoomTrigger are set, so Wire only
            // fills the remaining fields.
            Wire(zone);
        }
        // zone7a gets a trigger but no zone component. Its 3D object holds one inactive reception
        // model and an Override with a Build button.
        room = Zone("zone7a");
        Trigger(room);
        GameObject room3d = Make("zone7a", Make("Zones3D", root));
        Make("reception", Make("Rooms", room3d), false);
        Make("Build", Make("Override", room3d)).AddComponent<Button>();

        TimeMaster timeMaster = Add<TimeMaster>("TimeMaster", root);
        timeMaster.Zone7b = stands[0];
        timeMaster.Zone8b = stands[1];

        // StadiumLoad's display fields point at objects the three screens' Wire calls created
        // above, so this must come after them.
        StadiumLoadShop();
        stadiumLoad.lockerDisplay = lockerScreen.lockerDisplay;
        stadiumLoad.trainingDisplay = trainingScreen.trainingDisplay;
        stadiumLoad.concessionDisplay = concessionScreen.concessionDisplay;

        shopV2 = Add<ShopLogicv2>("ShopV2", root);
        shopV2.WalletScript = wallet;
        shopV2.ReceptionRoomCost = 1000;
        receptionButton = Btn("Reception", shopV2.gameObject, shopV2.receptionButtonPressed);
        // Both stadium levels share one override object, and reception costs 1000.
        shopV2.Stadium1OverrideButtons = shopV2.Stadium2OverrideButtons = new[] { Make("Override7a", shopV2.gameObject) };
        Wire(shopV2);

        // Each requested player gets its location pref under "player" + N and an inactive object
        // under the root. Tests find it as zone/playerN, so the factory is expected to move it
        // into its saved zone. Its own Animator serves as Overlay, and its tap controller points
        // at the three screens.
        GameObject[] playerObjects = players.Select(p =>
        {
            PlayerPrefs.SetString("player" + p.player + "LocationPrefs", p.zone);
            GameObject go = Make("player" + p.player, root, false);
            go.AddComponent<PlayerMono>().Overlay = go.AddComponent<Animator>();
            PlayerDisplayController tap = go.AddComponent<PlayerDisplayController>();
            tap.lockerDisplay = lockerScreen.gameObject;
            tap.trainingDisplay = trainingScreen.gameObject;
            tap.concessionDisplay = concessionScreen.gameObject;
            return go;
        }).ToArray();

        factory = Add<ZoneFactory>("ZoneFactory", root);
        shopV2.ZoneFactoryScript = factory;
        factory.ShopScript = shopV2;
        // Stadium 1 and 2 share the same zone arrays and prefs, so the level 2 rebuild after an
        // upgrade reuses these same objects.
        factory.StandardStadium1ZonePanels = factory.StandardStadium2ZonePanels = new[] { locker, stands[0], stands[1] };
        factory.CustomStadium1ZonePanels = factory.CustomStadium2ZonePanels = new[] { room };
        factory.CustomStadium1Zones3D = factory.CustomStadium2Zones3D = new[] { room3d };
        factory.stadium1ZonePrefs = factory.stadium2ZonePrefs = new[] { "zone7aRoomTypePrefs" };
        factory.players = playerObjects;
        Wire(factory);

        // The upgrade screen links to the factory, wallet, tray and camera, and its gold button is
        // made before Wire so Wire keeps it.
        upgradeScreen = Add<StadiumUpgradeScreenDisplay>("UpgradeScreen", root);
        upgradeScreen.ZoneFactoryScript = factory;
        upgradeScreen.WalletScript = wallet;
        upgradeScreen.SlideTrayScript = tray;
        upgradeScreen.MasterCameraScript = masterCamera;
        upgradeGoldButton = Btn("goldButton", upgradeScreen.gameObject, upgradeScreen.goldButtonTrigger);
        tray.StadiumUpgradeScreenScript = Wire(upgradeScreen);
        tray.StadiumUpgradeDisplayScreen = upgradeScreen.StadiumUpgradeDisplay;
        // The display and error objects are hidden explicitly so every screen starts closed.
        foreach (GameObject hidden in new[] { upgradeScreen.StadiumUpgradeDisplay, trainingScreen.trainingDisplay, trainingScreen.RedErrorCard,
            lockerScreen.lockerDisplay, lockerScreen.RedErrorCard, concessionScreen.concessionDisplay }) hidden.SetActive(false);
        // The tray is wired last, so only its still-empty fields, such as the collect state
        // buttons, get placeholders.
        Wire(tray);

        // The room type is written last, just before activation, after every location pref.
        PlayerPrefs.SetString("zone7aRoomTypePrefs", room7aType);
        root.SetActive(true);
    }

    // StadiumLoad with its ShopLogic (the currency HUD and the zone 7a-10a rooms).
    private void StadiumLoadShop()
    {
        // Shared by Stadium and the StadiumLoad shop test. ShopLogic and StadiumLoad link to each
        // other, and the three buttons exist before Wire so they keep their listeners.
        stadiumLoad = Add<StadiumLoad>("StadiumLoad", root);
        shop = Add<ShopLogic>("ShopLogic", root);
        shop.StadiumLoadScript = stadiumLoad;
        shop.scoreboardButton = Btn("scoreboardButton", shop.gameObject, shop.scoreboardButtonPressed);
        shop.extraPButton = Btn("extraPButton", shop.gameObject, shop.extraPButtonPressed);
        shop.Zone7aBuildBlock = Btn("Zone7aBuildBlock", shop.gameObject, shop.build7aTrigger);
        Wire(shop);
        stadiumLoad.ShopLogicScript = shop;
        Wire(stadiumLoad);
    }

    private static int Sent(string cmd) { return Server.Requests.Count(r => r.Cmd == cmd); }

    /// <summary>
    /// Looks in the first team of the logged-in user; First throws if no player has that id.
    /// </summary>
    private static TeamPlayer ServerPlayer(string id) { return Server.GetUser(Me).Teams[0].Players.First(p => p.Id == id); }

    // ---- training ----

    [Fact]
    public void GoldStartsTrainingAndTheMilestoneRaisesTheModLevel()
    {
        LogIn(Me);
        Stadium((2, "zone7a")); // player2 = p302, a WR with no mod levels
        Frames(2);
        PlayerMono player = GameObject.Find("zone7a/player2").GetComponent<PlayerMono>();

        EngineHost.Click(player.gameObject);
        Assert.True(trainingScreen.trainingDisplay.activeSelf);
        // Training to level 1 costs 500 of the login's 32000 gold. The gold press sends one stmod
        // and leaves 31500.
        Assert.Equal("500", trainingScreen.cardCostText.text);
        EngineHost.Click(trainingScreen.goldButton);
        Frames(20);

        Assert.Equal(1, Sent("stmod"));
        Assert.True(ServerPlayer("p302").CurrentlyTraining);
        Assert.Equal("Player is Training", trainingScreen.topPlayerNameText.text);
        Assert.Equal("20 minutes", trainingScreen.timeRemainingText.text);
        Assert.Equal("31500", wallet.mainGoldCardText.text);

        // Halfway through the 20 minutes, 10 remain, and ten minutes of drain take energy from 500
        // to 490, shown as 98%.
        EngineHost.Run(10 * 60 + 1, 1f);
        Assert.Equal("10 minutes", trainingScreen.timeRemainingText.text);
        Assert.Equal("98%", trainingScreen.energyPercentText.text);

        // At 20 minutes the milestone sends hltmod with haltFlag false and Recpt becomes 1 on both
        // server and client. The next level costs 1500, and energy is 480, shown as 96%.
        EngineHost.Run(10 * 60 + 1, 1f);
        ReceivedRequest halt = Server.Requests.Single(r => r.Cmd == "hltmod");
        Assert.False(halt.Params.GetBool("haltFlag"));
        Assert.Equal(1, ServerPlayer("p302").ModLevels["Recpt"]);
        Assert.Equal(1, player.playerObj.getModlvl("Recpt"));
        Assert.Equal("Train Player to Level 2?", trainingScreen.topPlayerNameText.text);
        Assert.Equal("1500", trainingScreen.cardCostText.text);
        Assert.Equal("96%", trainingScreen.energyPercentText.text);
        EngineHost.Run(120, 1f);
        Assert.Equal(480, player.energy.Amount); // resting in the room again: the drain stopped

        EngineHost.Click(trainingScreen.goldButton); // a second run in the room: one hltmod, one level
        EngineHost.Run(60 * 60 + 1, 1f);
        Assert.Equal(2, Sent("hltmod"));
        Assert.Equal(2, ServerPlayer("p302").ModLevels["Recpt"]);
    }

    [Fact]
    public void GoldStartRefusedForLowEnergyOrTooLittleGold()
    {
        LogIn(Me);
        PlayerPrefs.SetInt("player2Energy", 15); // the first milestone takes 20 minutes
        Stadium((2, "zone7a"));
        Frames(2);
        EngineHost.Click(GameObject.Find("zone7a/player2"));

        // Energy 15 is refused before anything is charged or sent: no stmod goes out, gold stays
        // at 32000, and the red card hides after about 2 seconds.
        EngineHost.Click(trainingScreen.goldButton);
        Frames(3);
        Assert.True(trainingScreen.RedErrorCard.activeSelf);
        Assert.Equal("Player can't train because their energy is low!", trainingScreen.RedErrorText.text);
        Assert.Equal(0, Sent("stmod"));
        Assert.Equal(32000, wallet.GetGoldCardAmount());
        EngineHost.Run(2.1f);
        Assert.False(trainingScreen.RedErrorCard.activeSelf);

        // 400 gold is below the 500 price, so the second press fails on gold with its own message
        // and still sends nothing.
        wallet.SetGoldCardAmount(400);
        EngineHost.Click(trainingScreen.goldButton);
        Assert.True(trainingScreen.RedErrorCard.activeSelf);
        Assert.Equal("You don't have enough cards to finish training this player!", trainingScreen.RedErrorText.text);
        Assert.Equal(0, Sent("stmod"));
    }

    [Fact]
    public void DiamondsFinishTheRunningTraining()
    {
        LogIn(Me);
        Stadium((2, "zone7a"));
        Frames(2);
        PlayerMono player = GameObject.Find("zone7a/player2").GetComponent<PlayerMono>();
        EngineHost.Click(player.gameObject);
        EngineHost.Click(trainingScreen.goldButton);
        EngineHost.Run(5 * 60 + 2, 1f);
        Assert.Equal("3", trainingScreen.diamondCardText.text); // 15 minutes left: one diamond per 5

        // Finishing with diamonds sends hltmod with bL true, raises Recpt to 1 and takes 3
        // diamonds, leaving 117 of 120. The gold button then returns for level 2.
        EngineHost.Click(trainingScreen.diamondButton);
        Frames(20);

        ReceivedRequest halt = Server.Requests.Single(r => r.Cmd == "hltmod");
        Assert.True(halt.Params.GetBool("bL"));
        Assert.Equal(1, ServerPlayer("p302").ModLevels["Recpt"]);
        Assert.Equal(117, wallet.GetDiamondCardAmount());
        Assert.Equal("Train Player to Level 2?", trainingScreen.topPlayerNameText.text);
        Assert.True(trainingScreen.goldButton.activeSelf);
        // Twenty more minutes change nothing: energy stays at 495 after five minutes of drain from
        // 500, and no second hltmod is sent.
        EngineHost.Run(20 * 60, 1f);
        Assert.Equal(495, player.energy.Amount);
        Assert.Equal(1, Sent("hltmod"));
    }

    // Fault: the overlay's speed kept its start value while training drained the energy.
    [Fact]
    public void TrainingDrainSlowsTheOverlayByEnergyBand()
    {
        LogIn(Me);
        // Energy starts at 401, one above 400. Two minutes of training take it to 399, and the
        // overlay speed is then expected to be 0.8.
        PlayerPrefs.SetInt("player2Energy", 401);
        Stadium((2, "zone7a"));
        Frames(2);
        PlayerMono player = GameObject.Find("zone7a/player2").GetComponent<PlayerMono>();
        EngineHost.Click(player.gameObject);
        EngineHost.Click(trainingScreen.goldButton);
        EngineHost.Run(2 * 60 + 1, 1f);

        Assert.Equal(399, player.energy.Amount);
        Assert.Equal(0.8f, player.Overlay.speed);
    }

    // Fault: the popup read the points of a level past the top one and threw.
    [Fact]
    public void TrainingPopupShowsAPlayerAtTheTopLevelAsMaxedOut()
    {
        LogIn(Me);
        // A saved reception value of 5 is the top level, so the popup shows the maxed message and
        // +0 PTS.
        PlayerPrefs.SetInt("player2ReceptionValuePrefs", 5);
        Stadium((2, "zone7a"));
        Frames(2);

        EngineHost.Click(GameObject.Find("zone7a/player2"));
        Frames(20);
        Assert.Equal("Player is Maxed Out!", trainingScreen.topPlayerNameText.text);
        Assert.Equal("+0 PTS", trainingScreen.trainingBarPlusText.text);
    }

    // ---- lockers ----

    [Fact]
    public void LockerRestsAMinuteAtATimeAndDiamondsRefill()
    {
        // Diamonds are set on the server before LogIn, so the login loads 30.
        Server.GetUser(Me).DiamondCards = 30;
        LogIn(Me);
        PlayerPrefs.SetInt("player2Energy", 300);
        Stadium((2, "zone1z"));
        Frames(2);
        PlayerMono player = GameObject.Find("zone1z/player2").GetComponent<PlayerMono>();
        EngineHost.Click(player.gameObject);
        Frames(2);
        Assert.Equal("5 HOURS", lockerScreen.recoveryTimeLeft.text);
        Assert.Equal("30", lockerScreen.diamondAmountText.text); // a refill costs 40: the owned count shows

        // With 30 diamonds the refill is refused: the error card shows, energy stays at 300 and
        // StadiumLoad's static diamond count stays at 30.
        EngineHost.Click(lockerScreen.diamondButton);
        Assert.True(lockerScreen.RedErrorCard.activeSelf);
        Assert.Equal(300, player.energy.Amount);
        Assert.Equal(30, StadiumLoad.diamondCardAmount);

        // An hour of rest adds 60, one a minute, to reach 360 and moves the overlay index to 1. It
        // also hides the error card and lowers the refill price shown to 28.
        EngineHost.Run(60 * 60, 1f);
        Assert.False(lockerScreen.RedErrorCard.activeSelf);
        Assert.Equal(360, player.energy.Amount);
        Assert.Equal(1, EngineHost.AnimatorInteger(player.Overlay, "OverlayPlayerIndx"));
        Assert.Equal("6 HOURS", lockerScreen.recoveryTimeLeft.text);
        Assert.Equal("28", lockerScreen.diamondAmountText.text);

        // Paying 28 of the 30 diamonds fills energy to 500 and leaves 2. EnergyFull shows and the
        // recovery time becomes --.
        EngineHost.Click(lockerScreen.diamondButton);
        Frames(10);
        Assert.Equal(500, player.energy.Amount);
        Assert.Equal("2", stadiumLoad.mainDiamondCardText.text);
        Assert.True(lockerScreen.EnergyFull.activeSelf);
        Assert.Equal("--", lockerScreen.recoveryTimeLeft.text);
    }

    // ---- concessions, slide tray, info screens ----

    [Fact]
    public void ConcessionProducesWithOfflineCatchUpAndTheTrayCollects()
    {
        LogIn(Me);
        // Minutes since DateTime(0), on the same scale as the lastoffline stamp.
        double minutesNow = (DateTime.Now.ToUniversalTime() - new DateTime(0).ToUniversalTime()).TotalMinutes;
        PlayerPrefs.SetString("lastoffline", (minutesNow - 10.5).ToString()); // away for 10 minutes
        Stadium((2, "zone7b")); // player2 rank 16: tier 1, +100 gold an hour
        GameObject stand = stands[0];
        // OnMouseUp on the stand's trigger selects that stand on the tray.
        EngineHost.SendMessage(stand.transform.Find("trigger").gameObject, "OnMouseUp");
        EngineHost.Run(1.5f);

        EngineHost.Click(GameObject.Find("zone7b/player2"));
        Frames(2);
        Assert.Equal("+100/HR", concessionScreen.productionRateBonusText.text);
        Assert.Equal("7%", concessionScreen.capacityPercentText.text); // 2100/240 per 15 s: 40 ticks away + 1 = 358
        Assert.Equal("98%", concessionScreen.energyPercentText.text);  // 10 offline minutes of energy
        // While gold waits, the collect notification is on and the trigger's collider is off. The
        // tray shows the collect button in its active state.
        Assert.True(stand.GetComponent<ConcessionZone>().collectNotification.activeSelf);
        Assert.False(stand.transform.Find("trigger").GetComponent<BoxCollider2D>().enabled);
        Assert.True(tray.collectButton.activeSelf);
        Assert.True(tray.ActiveButton.activeSelf);

        // Three hours in 15-second steps fill the stand to its limit. Collecting adds 5000 to
        // 32000, giving 37000 in the wallet and on the server, and clears the notification.
        EngineHost.Run(3 * 3600, 15f);
        Assert.Equal("100%", concessionScreen.capacityPercentText.text); // held at the 5000 limit
        EngineHost.Click(tray.collectButton);
        Frames(2);
        Assert.Equal("37000", wallet.mainGoldCardText.text);
        Assert.Equal(37000, Server.GetUser(Me).GoldCards);
        Assert.False(stand.GetComponent<ConcessionZone>().collectNotification.activeSelf);
    }

    [Fact]
    public void InConcessionLeavesALaterLockerTimerAlone()
    {
        LogIn(Me);
        PlayerPrefs.SetInt("player2Energy", 300);
        Stadium((2, "zone7b"));
        Frames(2);
        PlayerMono player = GameObject.Find("zone7b/player2").GetComponent<PlayerMono>();
        // The player goes from the stand straight to the locker. Ten minutes of rest give 300 + 10
        // = 310 and overlay index 1.
        Assert.True(locker.GetComponent<LockerZone>().placePlayer(player)); // dropped on the locker

        EngineHost.Run(10 * 60, 1f);
        Assert.Equal(310, player.energy.Amount);
        Assert.Equal(1, EngineHost.AnimatorInteger(player.Overlay, "OverlayPlayerIndx"));
    }

    // Fault: each opening started another refresh loop that closing did not stop; a closed screen
    // still read its player's stand after the player left it.
    [Fact]
    public void ConcessionScreenClosedStopsEveryRefreshLoop()
    {
        LogIn(Me);
        // The screen opens for player2, then for player4, with 0.2 seconds after each, and is
        // closed before player4 moves to the locker. A second later it must still be closed.
        Stadium((2, "zone7b"), (4, "zone8b"));
        Frames(2);
        PlayerMono second = GameObject.Find("zone8b/player4").GetComponent<PlayerMono>();
        EngineHost.Click(GameObject.Find("zone7b/player2"));
        EngineHost.Run(0.2f);
        EngineHost.Click(second.gameObject);
        EngineHost.Run(0.2f);

        concessionScreen.turnOffDisplay();
        Assert.True(locker.GetComponent<LockerZone>().placePlayer(second)); // dropped on the locker
        EngineHost.Run(1f);
        Assert.False(concessionScreen.concessionDisplay.activeSelf);
    }

    // Fault: the collect buttons of a concession stayed on the tray of the room chosen next.
    [Fact]
    public void TrayForARoomHidesTheConcessionCollectButtons()
    {
        LogIn(Me);
        Stadium();
        // Choosing a stand shows one of the two collect state buttons. Choosing the room next
        // shows its info button and hides both of them.
        EngineHost.SendMessage(stands[0].transform.Find("trigger").gameObject, "OnMouseUp");
        EngineHost.Run(0.6f);
        Assert.True(tray.ActiveButton.activeSelf || tray.InActiveButton.activeSelf);

        EngineHost.SendMessage(room.transform.Find("trigger").gameObject, "OnMouseUp");
        EngineHost.Run(0.6f);
        Assert.True(tray.infoButton.activeSelf);
        Assert.False(tray.ActiveButton.activeSelf || tray.InActiveButton.activeSelf);
    }

    [Fact]
    public void TrayOpensOnRoomsAndStadiumWithTheirInfoScreens()
    {
        LogIn(Me);
        Stadium();
        // The stand's tray reads Concessions and lights its highlight. Its info screen shows
        // storage of 8 out of 5000, and the stadium tray stays closed.
        EngineHost.SendMessage(stands[0].transform.Find("trigger").gameObject, "OnMouseUp");
        EngineHost.Run(0.6f);
        Assert.Equal("Concessions", tray.slideText.text);
        Assert.True(stands[0].transform.Find("highlight").gameObject.activeSelf);
        EngineHost.Click(tray.infoConcessionButton);
        Assert.Equal("STORAGE CAPACITY: 8/5000", tray.ConcessionInfoScreen.GetComponent<ConcessionInfoDisplay>().storageCapText.text);
        Assert.False(tray.StadiumTray.activeSelf);

        // The room built as Recpt titles the tray Reception Room and shows info but no collect
        // button. Its info screen shows the reception panel with 20m and 0.1 in the second row.
        EngineHost.SendMessage(room.transform.Find("trigger").gameObject, "OnMouseUp");
        EngineHost.Run(0.6f);
        Assert.Equal("Reception Room", tray.slideText.text);
        Assert.True(tray.infoButton.activeSelf);
        Assert.False(tray.collectButton.activeSelf);
        EngineHost.Click(tray.infoButton);
        TrainingRoomInfoDisplay roomInfo = tray.TrainingRoomScript;
        Assert.True(roomInfo.gameObject.activeSelf && roomInfo.Reception.activeSelf);
        Assert.Equal("20m", roomInfo.trainingTimes[1].text);
        Assert.Equal("0.1", roomInfo.stateValues[1].text);

        // The stadium tray names level 1 and offers the upgrade. Its info screen shows 1 of 4
        // rooms and 32000 of the 40000 capacity.
        EngineHost.Click(stadiumButton);
        EngineHost.Run(0.6f);
        Assert.Equal("Stadium (Level 1)", tray.slideText.text);
        Assert.True(tray.upgradeButton.activeSelf);
        EngineHost.Click(tray.stadiumInfoButton);
        StadiumInfoScreenDisplay info = tray.StadiumInfoScreen.GetComponent<StadiumInfoScreenDisplay>();
        Assert.Equal("Stadium Level 1", info.TopText.text);
        Assert.Equal("ROOMS: 1/4", info.RoomsText.text);
        Assert.Equal("STORAGE CAPACITY: 32000/40000", info.CapacityText.text);
    }

    // ---- stadium upgrade ----

    [Fact]
    public void UpgradeChargesGoldRaisesTheLevelAndRebuilds()
    {
        LogIn(Me);
        Stadium();
        Frames(2);
        EngineHost.Click(stadiumButton);
        EngineHost.Run(0.6f);
        // The upgrade to level 2 is priced at 30000.
        EngineHost.Click(tray.upgradeButton);
        Assert.True(upgradeScreen.StadiumUpgradeDisplay.activeSelf);
        Assert.Equal("Upgrade Stadium to Level 2?", upgradeScreen.topText.text);
        Assert.Equal("30000", upgradeScreen.costText.text);

        // Paying sends one stdmupg whose commId is the user id, raises the server level to 2 and
        // leaves 32000 - 30000 = 2000. The factory swaps in the level 2 objects, the field of view
        // becomes 26 and the next price is 75000.
        EngineHost.Click(upgradeGoldButton);
        Frames(3);
        Assert.Equal(Me, Server.Requests.Single(r => r.Cmd == "stdmupg").Params.GetUtfString("commId"));
        Assert.Equal(2, Server.GetUser(Me).StadiumLevel);
        Assert.Equal("2000", wallet.mainGoldCardText.text);
        Assert.True(factory.StadiumLevel2GO.activeSelf && factory.L2ConcessionModel.activeSelf && !factory.StadiumLevel1GO.activeSelf);
        Assert.Equal(26f, masterCamera.selectedCamera.fieldOfView);
        Assert.False(upgradeScreen.StadiumUpgradeDisplay.activeSelf);
        Assert.Equal("75000", upgradeScreen.costText.text);
        EngineHost.Click(stadiumButton);
        Frames(2);
        Assert.Equal("Stadium (Level 2)", tray.slideText.text);

        EngineHost.Click(upgradeGoldButton); // 2000 gold for a 75000 upgrade: nothing is asked
        Frames(3);
        Assert.Equal(1, Sent("stdmupg"));
        Assert.Equal(2000, wallet.GetGoldCardAmount());

        wallet.SetGoldCardAmount(160000); // the second upgrade is charged once
        EngineHost.Click(upgradeGoldButton);
        Frames(3);
        // The second upgrade leaves 160000 - 75000 = 85000 at level 3.
        Assert.Equal(3, Server.GetUser(Me).StadiumLevel);
        Assert.Equal(85000, wallet.GetGoldCardAmount());
    }

    // Fault: each rebuild added one more buildTrigged to the Build buttons, and the second one threw.
    [Fact]
    public void AfterTheUpgradeOneBuildTapBuildsOneRoom()
    {
        LogIn(Me);
        // With no saved room type, zone7a starts unbuilt.
        room7aType = string.Empty;
        Stadium();
        Frames(2);
        // Upgrading spends 30000 of 32000. Choosing Reception and tapping Build once then leaves
        // 1000, which is one 1000 charge.
        EngineHost.Click(upgradeGoldButton);
        Frames(3);

        EngineHost.Click(receptionButton);
        EngineHost.Click(GameObject.Find("Zones3D/zone7a/Override/Build"));
        Assert.Equal("Recpt", room.GetComponent<TrainingRoom>().getScoreType());
        Assert.Equal(1000, wallet.GetGoldCardAmount());
    }

    // Fault: the upgrade's rebuild restored every player from the last save.
    [Fact]
    public void UpgradeKeepsWhatChangedSinceTheLastSave()
    {
        LogIn(Me);
        // 260 energy in the locker becomes 280 after 20 minutes. The player then moves to the
        // stand without a save, and after the upgrade's rebuild is still there with 280.
        PlayerPrefs.SetInt("player2Energy", 260);
        Stadium((2, "zone1z"));
        Frames(2);
        PlayerMono player = GameObject.Find("zone1z/player2").GetComponent<PlayerMono>();
        EngineHost.Run(20 * 60, 1f);
        Assert.True(stands[0].GetComponent<ConcessionZone>().placePlayer(player));

        EngineHost.Click(upgradeGoldButton);
        Frames(3);
        Assert.Equal(2, Server.GetUser(Me).StadiumLevel);
        Assert.Same(stands[0].transform, player.transform.parent);
        Assert.Equal(280, player.energy.Amount);
    }

    // ---- the StadiumLoad shop ----

    [Fact]
    public void ShopLogicBuildsThroughStadiumLoadWhichRestoresThem()
    {
        LogIn(Me);
        // Only StadiumLoad and ShopLogic are built here, on a root named Stadium, with nothing
        // else in the scene.
        root = Make("Stadium", null, false);
        StadiumLoadShop();
        root.SetActive(true);
        Frames(2);
        Assert.Equal("20000", stadiumLoad.mainGoldCardText.text); // 32000 held to StadiumLoad's 20000 cap

        // ExtraP shows the build blocks and closes the shop. Tapping 7a's block shows the zone
        // with its extra model, greys the ExtraP item and hides the block. The scoreboard follows,
        // a second ExtraP press changes nothing, and the two purchases take 20000 to 5000.
        EngineHost.Click(shop.extraPButton);
        Assert.True(shop.Zone7aBuildBlock.activeSelf && shop.Zone10aBuildBlock.activeSelf);
        Assert.False(shop.shopWindow.activeSelf);
        EngineHost.Click(shop.Zone7aBuildBlock);
        Assert.True(stadiumLoad.Zone7a.activeSelf && stadiumLoad.extra7a.activeSelf && shop.extraPImageGrey.activeSelf);
        Assert.False(stadiumLoad.recep7a.activeSelf || shop.Zone7aBuildBlock.activeSelf);
        EngineHost.Click(shop.scoreboardButton);
        Assert.True(stadiumLoad.scoreboard.activeSelf && shop.scoreboardImageGrey.activeSelf);
        EngineHost.Click(shop.extraPButton); // already built: nothing happens
        Assert.False(shop.Zone8aBuildBlock.activeSelf);
        Frames(1);
        Assert.Equal("5000", stadiumLoad.mainGoldCardText.text);

        // Pausing saves and the scene load removes the objects. A fresh pair then restores 5000
        // gold, the 7a extra room and the scoreboard, with 8a still unbuilt.
        EngineHost.ApplicationPause(true);
        SceneManager.LoadScene("Stadium");
        Frames(1);
        root = Make("Stadium", null, false);
        StadiumLoadShop();
        root.SetActive(true);
        Frames(1);
        Assert.Equal("5000", stadiumLoad.mainGoldCardText.text);
        Assert.True(stadiumLoad.Zone7a.activeSelf && stadiumLoad.extra7a.activeSelf && stadiumLoad.scoreboard.activeSelf);
        Assert.False(stadiumLoad.Zone8a.activeSelf);
    }
}
