/*
 * Builds a level 1 stadium scene in code by wiring the zone factory, shop, wallet, camera, drop
 * blanket and players together by hand. It then drives the scene with simulated clicks, drags,
 * focus, pause and quit events and frame advances, and checks what it shows and saves. Each test
 * seeds PlayerPrefs before calling Build, because Build activates the root and advances a frame,
 * and the start-up code must find the saved room types, levels, locations and offline stamp at
 * that point. DragPlayer replays a press, hold, overlap and release in the order the drag tests
 * rely on.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Sfs2X;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using Sfs2X.Util;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// New stadium: building it (ZoneFactory), the shop (ShopLogicv2), dragging and tapping players,
/// the wallet, the camera and the offline time.
/// </summary>
public class NewStadiumBuildTests : GameTest
{
    // ---- the Stadium v4 scene, built the way the editor would wire it ----

    protected class Stadium
    {
        /// <summary>
        /// Handles into one built scene, all filled by Build; the reload test checks that root is
        /// destroyed by a scene load.
        /// </summary>
        public GameObject root, blanketGO;
        public ZoneFactory factory;
        public ShopLogicv2 shop;
        public Wallet wallet;
        public MasterCamera cam;
        public Camera camera;
        public DropZoneBlanket blanket;
        /// <summary>
        /// panel maps names such as Zone7a or Zone1z to the 2D zone objects, zone3d holds the 3D
        /// counterparts of the two custom rooms, and button keeps the clickable objects Build
        /// creates.
        /// </summary>
        public readonly Dictionary<string, GameObject> panel = new Dictionary<string, GameObject>();
        public readonly Dictionary<string, GameObject> zone3d = new Dictionary<string, GameObject>();
        public readonly Dictionary<string, GameObject> button = new Dictionary<string, GameObject>();
        public GameObject[] players;
        /// <summary>
        /// P is 1-based: P(1) returns players[0], matching the Player1 keys that SavedPlayer
        /// writes.
        /// </summary>
        public GameObject P(int i) { return players[i - 1]; }
    }

    /// <summary>Fills the unset public Text/Image/GameObject fields with fresh children, arrays with empty ones.</summary>
    protected static void Wire(MonoBehaviour mb)
    {
        // Only public instance fields are visited. Fields that already hold a value are skipped,
        // so Build assigns the hand-made references first and calls Wire afterwards.
        foreach (FieldInfo f in mb.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (f.GetValue(mb) != null) continue;
            // GameObjects are made with false, the same flag the root gets before Build switches
            // it on, so windows and notifications start hidden. Fields of other types, such as
            // Button or Animator, stay null.
            if (f.FieldType == typeof(GameObject)) f.SetValue(mb, Make(f.Name, mb.gameObject, false));
            else if (f.FieldType == typeof(Text)) f.SetValue(mb, Add<Text>(f.Name, mb.gameObject));
            else if (f.FieldType == typeof(Image)) f.SetValue(mb, Add<Image>(f.Name, mb.gameObject));
            else if (f.FieldType.IsArray) f.SetValue(mb, Array.CreateInstance(f.FieldType.GetElementType(), 0));
        }
    }

    /// <summary>
    /// In the level row, PaTD, RuYd and Recpt equal the level, XP is 1 and FG is level - 1. Row 1
    /// therefore allows no FG room, and the gold cap is 40000 at level 1 and 75000 above.
    /// </summary>
    private static ISFSObject LevelRow(int level)
    {
        var rooms = new SFSObject();
        rooms.PutInt("PaTD", level); rooms.PutInt("RuYd", level); rooms.PutInt("Recpt", level);
        rooms.PutInt("XP", 1); rooms.PutInt("FG", level - 1);
        var row = new SFSObject();
        row.PutInt("level", level); row.PutInt("maxGoldCards", level == 1 ? 40000 : 75000);
        // nRoom and nConssn are fixed at 4 and 2 whatever the level.
        row.PutInt("nRoom", 4); row.PutInt("nConssn", 2); row.PutSFSObject("availRooms", rooms);
        return row;
    }

    /// <summary>
    /// The location is stored exactly as given. Tests pass both lower-case (zone7a) and capitalised
    /// (Zone7b) names and expect either one to place the player. The default energy of 500 is what
    /// the tap test shows as 100%.
    /// </summary>
    protected static void SavedPlayer(int i, string name, string location, int energy = 500)
    {
        string key = "Player" + i;
        PlayerPrefs.SetString(key + "NamePrefs", name);
        // IDs are derived from the index: player 1 gets "131" and "p301".
        PlayerPrefs.SetString(key + "IDPrefs", "13" + i);
        PlayerPrefs.SetString(key + "dbIDPrefs", "p30" + i);
        PlayerPrefs.SetString(key + "teamIDPrefs", "team-1001");
        PlayerPrefs.SetString(key + "LocationPrefs", location);
        PlayerPrefs.SetInt(key + "Energy", energy);
    }

    /// <summary>
    /// The collider lets a dragged player report overlap with the zone. The refused-drop test
    /// watches the layout group being switched off and then back on.
    /// </summary>
    private static GameObject Panel(string name, GameObject parent)
    {
        GameObject go = Make(name, parent);
        go.AddComponent<BoxCollider2D>();
        go.AddComponent<HorizontalLayoutGroup>();
        return go;
    }

    /// <summary>Level 1 (from the start scene's StadiumLevel, next level 2): lockers Zone1z/2z,
    /// concessions Zone7b/8b, room zones Zone7a/8a, three players (or `count`), camera, wallet, shop, factory.</summary>
    protected static Stadium Build(int count = 3)
    {
        // The wrapper kept across scenes already exists here; if it does not, the PrefsXWrapper the factory adds
        // to itself marks the factory's root DontDestroyOnLoad and the stadium outlives a scene switch.
        PrefsXWrapper kept = PrefsXWrapper.Instance;
        // The level object is created only when none is found by name. It is fed row 1, then row 2
        // as the next level, so a later Build reuses any StadiumLevel object that still exists.
        if (GameObject.Find("StadiumLevel") == null)
            StadiumLevel.Create("StadiumLevel", LevelRow(1)).loadNextStadiumFromSFSObj(LevelRow(2));

        // The root starts inactive so that nothing on it starts before every reference below is
        // assigned; it is switched on at the end of Build.
        var s = new Stadium { root = Make("Stadium", null, false) };
        GameObject camGO = Make("Main Camera", s.root);
        // The camera starts at z -3000 with a 20-degree field of view, edgeSpeed 10 and dragSpeed
        // 400. The camera test measures its pans and zooms from these values.
        camGO.transform.position = new Vector3(0, 0, -3000);
        s.camera = camGO.AddComponent<Camera>();
        s.camera.fieldOfView = 20;
        s.cam = camGO.AddComponent<MasterCamera>();
        s.cam.selectedCamera = s.camera;
        s.cam.edgeSpeed = 10;
        s.cam.dragSpeed = 400;
        // Wire runs after selectedCamera and the speeds are set, so only the camera's remaining
        // public fields get placeholders.
        Wire(s.cam);
        s.button["ZoomOut"] = Button("ZoomOut", camGO, s.cam.zoomOutCamera);

        // The blanket object starts inactive. The drag test expects it shown during a drag and
        // hidden again after the drop.
        s.blanketGO = Make("DropZoneBlanket", s.root, false);
        s.blanket = s.blanketGO.AddComponent<DropZoneBlanket>();
        Wire(s.blanket);

        GameObject players = Make("Players", s.root);
        s.players = new GameObject[count];
        // Each player gets an Overlay child whose Animator becomes PlayerMono.Overlay, and a Name
        // text. It also gets a DragDropv4 linked to the camera, its own PlayerMono as playerHex,
        // the overlay and the blanket, plus a PlayerDisplayController for taps.
        for (int i = 0; i < count; i++)
        {
            GameObject p = s.players[i] = Make("Player" + (i + 1), players);
            GameObject overlay = Make("Overlay", p);
            PlayerMono pm = p.AddComponent<PlayerMono>();
            pm.Overlay = overlay.AddComponent<Animator>();
            pm.playerText = Add<Text>("Name", p);
            DragDropv4 dd = p.AddComponent<DragDropv4>();
            dd.MasterCameraScript = s.cam; dd.playerHex = pm; dd.childOverlay = overlay;
            dd.DropZoneBlanket = s.blanketGO; dd.ZoneBlanketScript = s.blanket;
            p.AddComponent<PlayerDisplayController>();
        }

        GameObject zones = Make("Zones", s.root);
        // Zone1z and Zone2z are the lockers. Zone7a and Zone8a get only a collider and a layout
        // group here, although tests later read a TrainingRoom from these panels, which Build
        // never adds itself.
        foreach (string n in new[] { "Zone1z", "Zone2z" }) Panel(n, zones).AddComponent<LockerZone>();
        foreach (string n in new[] { "Zone7a", "Zone8a" }) s.panel[n] = Panel(n, zones);
        GameObject zones3d = Make("Zones3D", s.root);
        var overrides = new List<GameObject>();
        // Each custom room has a 3D object with one inactive child per room kind, plus an Override
        // holding an inactive Build button. The Override objects are collected for
        // Stadium1OverrideButtons.
        foreach (string n in new[] { "Zone7a", "Zone8a" })
        {
            GameObject z = s.zone3d[n] = Make(n, zones3d);
            GameObject rooms = Make("Rooms", z);
            foreach (string r in new[] { "reception", "extraPoint", "passingTouch", "rushingYard", "fieldGoal" }) Make(r, rooms, false);
            GameObject ov = Make("Override", z);
            overrides.Add(ov);
            Make("Build", ov, false).AddComponent<Button>();
        }

        // The wallet is created before the concessions because each ConcessionZone links to it.
        s.wallet = Add<Wallet>("Wallet", s.root);
        Wire(s.wallet);
        foreach (string n in new[] { "Zone7b", "Zone8b" })
        {
            GameObject c = Panel(n, zones);
            ConcessionZone cz = c.AddComponent<ConcessionZone>();
            cz.WalletScript = s.wallet;
            // Each concession gets a RoomTrigger child with its own collider, plus an inactive
            // collect notification and highlight.
            cz.RoomTrigger = Make("RoomTrigger", c);
            cz.RoomTrigger.AddComponent<BoxCollider2D>();
            cz.collectNotification = Make("CollectNotification", c, false);
            cz.concessionHighlight = Make("Highlight", c, false);
        }
        // Registers every child of Zones, which adds the lockers and concessions to panel; Zone7a
        // and Zone8a map to the same objects again.
        foreach (GameObject z in Children(zones)) s.panel[z.name] = z;

        // TimeMaster is given the two concession panels, and the offline-time test expects them
        // filled with gold for the minutes away.
        TimeMaster tm = Add<TimeMaster>("TimeMaster", s.root);
        tm.Zone7b = s.panel["Zone7b"]; tm.Zone8b = s.panel["Zone8b"];

        s.shop = Add<ShopLogicv2>("Shop", s.root);
        s.shop.WalletScript = s.wallet;
        // Prices are 10000 for the scoreboard, 1000 for each room kind and 2000 for the field-goal
        // room.
        s.shop.ScoreboardCost = 10000;
        s.shop.ReceptionRoomCost = 1000; s.shop.PassingTRoomCost = 1000; s.shop.RushingYCost = 1000;
        s.shop.ExtraPCost = 1000; s.shop.FieldGCost = 2000;
        s.shop.Stadium1OverrideButtons = overrides.ToArray();
        Wire(s.shop);
        // ShopWindow comes from Wire inactive. It is opened so that its buttons are live and tests
        // can see a purchase close it.
        s.shop.ShopWindow.SetActive(true);
        s.button["Scoreboard"] = Button("Scoreboard", s.shop.ShopWindow, s.shop.scoreboardButtonPressed);
        s.button["Reception"] = Button("Reception", s.shop.ShopWindow, s.shop.receptionButtonPressed);
        // FieldGoal is wired to NotUnlocked rather than to a purchase. OpenShop runs UpdateCounts,
        // which refreshes counts such as recText.
        s.button["FieldGoal"] = Button("FieldGoal", s.shop.ShopWindow, s.shop.NotUnlocked);
        s.button["OpenShop"] = Button("OpenShop", s.root, s.shop.UpdateCounts);

        s.factory = Make("ZoneFactory", s.root).AddComponent<ZoneFactory>();
        s.shop.ZoneFactoryScript = s.factory;
        s.factory.ShopScript = s.shop;
        // The standard panels are the four fixed zones. The custom panels and their 3D objects are
        // parallel arrays for Zone7a and Zone8a, matched by index to stadium1ZonePrefs, and
        // stadium3ZonePrefs shares that same array.
        s.factory.StandardStadium1ZonePanels = new[] { s.panel["Zone1z"], s.panel["Zone2z"], s.panel["Zone7b"], s.panel["Zone8b"] };
        s.factory.CustomStadium1ZonePanels = new[] { s.panel["Zone7a"], s.panel["Zone8a"] };
        s.factory.CustomStadium1Zones3D = new[] { s.zone3d["Zone7a"], s.zone3d["Zone8a"] };
        s.factory.stadium1ZonePrefs = s.factory.stadium3ZonePrefs = new[] { "zone7aRoomTypePrefs", "zone8aRoomTypePrefs" };
        s.factory.players = s.players;
        // The factory is wired last, so StadiumLevel1GO and ScoreboardGO become fresh hidden
        // placeholders whose activation the tests check.
        Wire(s.factory);

        // Activating the root and advancing a frame lets the components start with every reference
        // set before the caller inspects the scene.
        s.root.SetActive(true);
        Frames();
        return s;
    }

    /// <summary>
    /// Returns the GameObject rather than the Button so callers can store it and pass it to
    /// EngineHost.Click.
    /// </summary>
    protected static GameObject Button(string name, GameObject parent, UnityAction action)
    {
        Button b = Add<Button>(name, parent);
        b.onClick.AddListener(action);
        return b.gameObject;
    }

    private static List<GameObject> Children(GameObject go)
    {
        var list = new List<GameObject>();
        // Children are listed in transform order.
        for (int i = 0; i < go.transform.childCount; i++) list.Add(go.transform.GetChild(i).gameObject);
        return list;
    }

    /// <summary>
    /// Gives a player's direct parent, which is how tests tell which zone holds the player.
    /// </summary>
    private static GameObject Parent(GameObject go) { return go.transform.parent.gameObject; }

    /// <summary>A press on the player's collider, held for a frame, then a drag that ends over `zone`.</summary>
    protected static void DragPlayer(GameObject player, GameObject zone)
    {
        // Order matters here. The press and two held frames come first, then the overlap with the
        // zone is reported before the movement, and the release comes last, so the drop lands on
        // zone.
        EngineHost.SendMessage(player, "OnMouseDown");
        EngineHost.SetMouse(new Vector2(640, 360), true);
        Frames(2);
        EngineHost.SendMessage(player, "OnTriggerStay2D", zone.GetComponent<Collider2D>());
        EngineHost.Drag(player, new Vector2(640, 360), new Vector2(700, 400));
        EngineHost.SendMessage(player, "OnMouseUp");
    }

    // ---- building, saving and reloading ----

    [Fact]
    public void FactoryBuildsTheSavedStadiumSavesOnLeavingAndReloads()
    {
        // Saved state: zone7a holds a level 1 reception room and the scoreboard is built. Ann is
        // in zone7a and Bo in Zone7b, and nothing is saved for Player3.
        PlayerPrefs.SetString("zone7aRoomTypePrefs", "Recpt");
        PlayerPrefs.SetInt("zone7alevel", 1);
        PlayerPrefs.SetInt("scoreboardBuilt", 1);
        SavedPlayer(1, "Ann", "zone7a");
        SavedPlayer(2, "Bo", "Zone7b");
        Stadium s = Build();

        Assert.True(s.factory.StadiumLevel1GO.activeSelf);
        Assert.True(s.factory.ScoreboardGO.activeSelf);
        Assert.True(s.panel["Zone7a"].activeSelf);
        // Zone8a has no saved room type, so its panel stays inactive.
        Assert.False(s.panel["Zone8a"].activeSelf);
        Assert.True(s.zone3d["Zone7a"].transform.Find("Rooms/reception").gameObject.activeSelf);
        Assert.Same(s.panel["Zone7a"], Parent(s.P(1)));
        Assert.Same(s.panel["Zone7b"], Parent(s.P(2)));
        Assert.Equal("Ann", s.P(1).GetComponent<PlayerMono>().playerText.text);
        Assert.False(s.P(3).activeSelf); // nothing saved for the third player

        // Bo is moved straight through IPlayerContainer without a drag. Losing focus is then
        // expected to write locations, energy and the room level to PlayerPrefs.
        s.panel["Zone2z"].GetComponent<IPlayerContainer>().placePlayer(s.P(2).GetComponent<PlayerMono>());
        EngineHost.ApplicationFocus(false);
        Assert.Equal("zone2z", PlayerPrefs.GetString("Player2LocationPrefs"));
        Assert.Equal(500, PlayerPrefs.GetInt("Player1Energy"));
        Assert.Equal(1, PlayerPrefs.GetInt("zone7alevel"));

        // Loading the scene destroys the hand-built root, which Unity's == reports as null. The
        // second Build restores everything from the prefs written on focus loss.
        UnityEngine.SceneManagement.SceneManager.LoadScene("Stadium v4");
        Frames();
        Assert.True(s.root == null);
        s = Build();
        Assert.Same(s.panel["Zone2z"], Parent(s.P(2)));
        Assert.Equal(1, s.panel["Zone7a"].GetComponent<TrainingRoom>().level); // the room's saved level is restored
        EngineHost.Click(s.button["OpenShop"]); // the reloaded scene counts its one room once
        Assert.Equal("1/1", s.shop.recText.text);
        // totalRoomsBuilt is static and survives the scene load. After a build, a reload and a
        // second build it must read 1, not 2.
        Assert.Equal(1, ZoneFactory.totalRoomsBuilt);
    }

    // ---- the shop ----

    [Fact]
    public void ScoreboardIsBoughtOnceTheWalletHoldsItsPrice()
    {
        // With 4000 gold against a 10000 scoreboard, the first press shows NoCards and builds
        // nothing, and NoCards hides again about 2 seconds later.
        PlayerPrefs.SetInt("currentGoldCardPrefs", 4000);
        Stadium s = Build();

        EngineHost.Click(s.button["Scoreboard"]);
        Assert.True(s.shop.NoCards.activeSelf);
        Assert.False(s.factory.ScoreboardGO.activeSelf);
        EngineHost.Run(2.1f);
        Assert.False(s.shop.NoCards.activeSelf);

        // Another 6000 makes exactly 10000, so the second press succeeds and leaves 0. The
        // purchase also closes the shop and saves scoreboardBuilt.
        s.wallet.AddGoldCardAmount(6000);
        EngineHost.Click(s.button["Scoreboard"]);
        Frames();
        Assert.Equal("0", s.wallet.mainGoldCardText.text);
        Assert.True(s.factory.ScoreboardGO.activeSelf);
        Assert.False(s.shop.ShopWindow.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("scoreboardBuilt"));
    }

    [Fact]
    public void PickARoomThenAZoneBuildsItAndTheShopCountsIt()
    {
        // The test starts with 5000 gold. Row 1 gives FG 0, so the field-goal lock shows from the
        // start.
        PlayerPrefs.SetInt("currentGoldCardPrefs", 5000);
        Stadium s = Build();
        GameObject build8a = s.zone3d["Zone8a"].transform.Find("Override/Build").gameObject;
        Assert.True(s.shop.lockFieldG.activeSelf);

        // Choosing Reception closes the shop and shows Build on the empty room. Tapping Zone8a's
        // Build spends 1000 (5000 to 4000), hides the Override, shows the reception model and
        // saves Recpt for zone8a.
        EngineHost.Click(s.button["Reception"]);
        Assert.True(build8a.activeSelf);
        Assert.False(s.shop.ShopWindow.activeSelf);
        EngineHost.Click(build8a);
        Frames();

        Assert.Equal("4000", s.wallet.mainGoldCardText.text);
        Assert.False(build8a.activeSelf);
        Assert.Equal("Recpt", s.panel["Zone8a"].GetComponent<TrainingRoom>().getScoreType());
        Assert.True(s.zone3d["Zone8a"].transform.Find("Rooms/reception").gameObject.activeSelf);
        Assert.False(s.zone3d["Zone8a"].transform.Find("Override").gameObject.activeSelf);
        Assert.Equal("Recpt", PlayerPrefs.GetString("zone8aRoomTypePrefs"));

        // Refreshing the counts shows 1/1 reception rooms (row 1 allows one) and 0/1 for PaTD, and
        // greys the reception item.
        s.shop.ShopWindow.SetActive(true);
        EngineHost.Click(s.button["OpenShop"]);
        Assert.Equal("1/1", s.shop.recText.text);
        Assert.Equal("0/1", s.shop.patdText.text);
        Assert.True(s.shop.receptionImageGrey.activeSelf);

        EngineHost.Click(s.button["Reception"]); // the level allows one reception room
        Assert.False(s.zone3d["Zone7a"].transform.Find("Override/Build").gameObject.activeSelf);
        Assert.True(s.shop.ShopWindow.activeSelf);

        // The locked message names level 2 for the field-goal room, and the red text hides after
        // about 2 seconds.
        EngineHost.Click(s.button["FieldGoal"]);
        Assert.Equal("This room unlocks at Stadium Level 2", s.shop.lockedRedText.text);
        EngineHost.Run(2.1f);
        Assert.False(s.shop.lockedRedGO.activeSelf);
    }

    // ---- dragging and tapping players ----

    [Fact]
    public void DraggedPlayerMovesIntoAFreeRoomAndARefusedDropSnapsBack()
    {
        // Ann starts in the locker and Bo in concession Zone7b; Zone7a holds a reception room.
        PlayerPrefs.SetString("zone7aRoomTypePrefs", "Recpt");
        SavedPlayer(1, "Ann", "zone1z");
        SavedPlayer(2, "Bo", "Zone7b");
        Stadium s = Build();
        // There are two drop spots under the blanket: EmptyDrop's Room child is inactive and
        // FullDrop's is active. Each spot has one highlight and one cover at matching indexes.
        GameObject empty = Make("EmptyDrop", s.blanketGO), full = Make("FullDrop", s.blanketGO);
        Make("Room", empty, false); Make("Room", full, true);
        s.blanket.highlightGO = new[] { Make("Highlight", empty, false), Make("Highlight", full, false) };
        s.blanket.BlanketGO = new[] { Make("Cover", empty, false), Make("Cover", full, false) };
        GameObject p1 = s.P(1);

        EngineHost.SendMessage(p1, "OnMouseDown");
        EngineHost.SetMouse(new Vector2(640, 360), true);
        Frames(2);
        // After the press and two held frames, the room's collider is enabled so it can take a
        // drop.
        Assert.True(s.panel["Zone7a"].GetComponent<Collider2D>().enabled);
        ((IBeginDragHandler)p1.GetComponent<DragDropv4>()).OnBeginDrag(new PointerEventData(null) { pointerDrag = p1 });
        // Once the drag begins, the blanket shows, spot 0 (the empty one) gets its highlight and
        // spot 1 (the full one) gets its cover, and not the reverse.
        Frames();
        Assert.True(s.blanket.Stadium1Blanket.activeInHierarchy);
        Assert.True(s.blanket.highlightGO[0].activeSelf && s.blanket.BlanketGO[1].activeSelf);
        Assert.False(s.blanket.highlightGO[1].activeSelf || s.blanket.BlanketGO[0].activeSelf);
        EngineHost.SendMessage(p1, "OnTriggerStay2D", s.panel["Zone7a"].GetComponent<Collider2D>());
        EngineHost.Drag(p1, new Vector2(640, 360), new Vector2(700, 400));
        EngineHost.SendMessage(p1, "OnMouseUp");
        Frames();

        // The drop parents Ann to Zone7a and sets her location to Zone7a. It also hides the
        // blanket and the highlight and disables the room's collider again.
        Assert.Same(s.panel["Zone7a"], Parent(p1));
        Assert.Equal("Zone7a", p1.GetComponent<PlayerMono>().playerObj.GetCurrentLocation());
        Assert.False(s.blanketGO.activeSelf);
        Assert.False(s.blanket.highlightGO[0].activeSelf);
        Assert.False(s.panel["Zone7a"].GetComponent<Collider2D>().enabled);

        DragPlayer(s.P(2), s.panel["Zone7a"]); // the room holds one player
        // The refused drop puts Bo back under Zone7b. For about 0.2 seconds the overlay and the
        // zone's layout group are off, and then both return.
        Assert.Same(s.panel["Zone7b"], Parent(s.P(2)));
        Assert.False(s.P(2).GetComponent<DragDropv4>().childOverlay.activeSelf);
        Assert.False(s.panel["Zone7b"].GetComponent<HorizontalLayoutGroup>().enabled);
        EngineHost.Run(0.2f);
        Assert.True(s.P(2).GetComponent<DragDropv4>().childOverlay.activeSelf);
        Assert.True(s.panel["Zone7b"].GetComponent<HorizontalLayoutGroup>().enabled);
    }

    [Fact]
    public void TapOnAPlayerOpensTheScreenOfItsZone()
    {
        // Ann rests in the locker at 300 energy, Bo is in a concession at 500 and Cy is in the
        // reception room. Each tap should open the screen for the kind of zone the player is in.
        PlayerPrefs.SetString("zone7aRoomTypePrefs", "Recpt");
        SavedPlayer(1, "Ann", "zone1z", 300);
        SavedPlayer(2, "Bo", "Zone7b");
        SavedPlayer(3, "Cy", "zone7a");
        Stadium s = Build();
        LockerScreenDisplay locker = Add<LockerScreenDisplay>("LockerScreen", s.root);
        ConcessionScreenDisplay concession = Add<ConcessionScreenDisplay>("ConcessionScreen", s.root);
        TrainingScreenDisplay training = Add<TrainingScreenDisplay>("TrainingScreen", s.root);
        training.wallet = s.wallet;
        Wire(locker); Wire(concession); Wire(training);
        // Build leaves the display controllers' screen fields unset, so each player is pointed at
        // the three screens here.
        foreach (GameObject p in s.players)
        {
            PlayerDisplayController pdc = p.GetComponent<PlayerDisplayController>();
            pdc.lockerDisplay = locker.gameObject; pdc.concessionDisplay = concession.gameObject; pdc.trainingDisplay = training.gameObject;
        }

        EngineHost.Click(s.P(1));
        Frames();
        Assert.True(locker.lockerDisplay.activeSelf);
        Assert.Equal("Ann is in Locker Room", locker.topText.text);
        // 300 of 500 energy is shown as 5 HOURS of recovery.
        Assert.Equal("5 HOURS", locker.recoveryTimeLeft.text);

        EngineHost.Click(s.P(2));
        Frames();
        Assert.True(concession.concessionDisplay.activeSelf);
        Assert.Equal("Bo", concession.topPlayerNameText.text);
        Assert.Equal("100%", concession.energyPercentText.text);

        EngineHost.Click(s.P(3));
        Frames();
        Assert.True(training.trainingDisplay.activeSelf);
        Assert.Equal("Cy", training.smallPlayerNameText.text);
        Assert.Equal("Train Player to Level 1?", training.topPlayerNameText.text);
        // Nothing is saved for Cy's reception level, so the offer is level 1 at 500 gold.
        Assert.Equal("500", training.cardCostText.text);
    }

    // Fault: regaining focus re-ran the locker's Awake, which emptied its container.
    [Fact]
    public void LockerKeepsItsPlayersAcrossAFocusChange()
    {
        // Six players fill the locker and a seventh waits in Zone7b. Focus is lost and regained
        // and 0.2 seconds pass before the seventh is dragged to the locker, which must refuse it.
        for (int i = 1; i <= 6; i++) SavedPlayer(i, "P" + i, "zone1z");
        SavedPlayer(7, "Gus", "Zone7b");
        Stadium s = Build(7);
        EngineHost.ApplicationFocus(false);
        EngineHost.ApplicationFocus(true);
        EngineHost.Run(0.2f);

        DragPlayer(s.P(7), s.panel["Zone1z"]); // the level 1 locker holds six
        Assert.Same(s.panel["Zone7b"], Parent(s.P(7)));
    }

    // ---- TrainingRoom faults ----

    [Theory]
    [InlineData(0)] // FakeBackendBehaviour stops at once
    [InlineData(1)] // TRBackendBehaviour stops when the server's hltmod reply comes, after the slot is empty
    public void TrainingPlayerTakenOutOfARoomStopsTheRoom(int usingBackend)
    {
        // Only the backend run logs in, since that room's halt goes to the server and back.
        if (usingBackend == 1) LogIn("seed-user-1");
        PlayerPrefs.SetInt("usingBackend", usingBackend);
        PlayerPrefs.SetString("zone7aRoomTypePrefs", "Recpt");
        // The room is saved as training with 5 on its timer, so it is training on load, as the
        // first assertion checks.
        PlayerPrefs.SetInt("zone7acurrentlyTraining", 1);
        PlayerPrefs.SetInt("zone7atime", 5);
        SavedPlayer(1, "Ann", "zone7a", 300);
        Stadium s = Build();
        TrainingRoom room = s.panel["Zone7a"].GetComponent<TrainingRoom>();
        Assert.True(room.currentlyTraining);

        DragPlayer(s.P(1), s.panel["Zone1z"]);
        // Queued server replies are dispatched here, before the room's state is read.
        ConnectionManagerUtility.getSmartFoxConnection().ProcessEvents();
        Assert.Same(s.panel["Zone1z"], Parent(s.P(1)));
        Assert.False(room.currentlyTraining);
        // Pausing writes the prefs: the room's training flag and timer are cleared and Ann's
        // location becomes Zone1z.
        EngineHost.ApplicationPause(true);
        Assert.Equal(0, PlayerPrefs.GetInt("zone7acurrentlyTraining"));
        Assert.Equal(0, PlayerPrefs.GetInt("zone7atime"));
        Assert.Equal("Zone1z", PlayerPrefs.GetString("Player1LocationPrefs"));
    }

    // Fault: a room that once sent a request for a player took that player's later replies meant
    // for another room.
    [Fact]
    public void StartReplyForAPlayerGoesOnlyToTheRoomThatAsked()
    {
        // The login lets both rooms exchange requests and replies with the server.
        LogIn("seed-user-1");
        PlayerPrefs.SetString("zone7aRoomTypePrefs", "Recpt");
        PlayerPrefs.SetString("zone8aRoomTypePrefs", "RuYd");
        SavedPlayer(1, "Ann", "zone7a");
        Stadium s = Build();
        TrainingRoom first = s.panel["Zone7a"].GetComponent<TrainingRoom>(), second = s.panel["Zone8a"].GetComponent<TrainingRoom>();

        DragPlayer(s.P(1), s.panel["Zone8a"]); // the first room sends its halt for the leaving player
        ConnectionManagerUtility.getSmartFoxConnection().ProcessEvents();
        // The second room's start must succeed. Once its reply is dispatched, only that room
        // trains, and the first room, which sent the halt for Ann, stays idle.
        Assert.True(second.tryStartTraining());
        ConnectionManagerUtility.getSmartFoxConnection().ProcessEvents();

        Assert.True(second.currentlyTraining);
        Assert.False(first.currentlyTraining);
    }

    // ---- wallet, camera and offline time ----

    [Fact]
    public void WalletShowsChecksChargesCapsAndBacksUp()
    {
        // The prefs give 39000 gold, 30 diamonds and 140 trophies, and the HUD texts show them
        // after Build.
        LogIn("seed-user-1");
        PlayerPrefs.SetInt("currentGoldCardPrefs", 39000);
        PlayerPrefs.SetInt("currentDiamondCardPrefs", 30);
        PlayerPrefs.SetInt("trophyCount", 140);
        Stadium s = Build();
        Wallet w = s.wallet;
        var user = GameServer.GameServerStandIn.Instance.GetUser("seed-user-1");
        Assert.Equal("39000", w.mainGoldCardText.text);
        Assert.Equal("30", w.shopDiamondCardText.text);
        Assert.Equal("140", w.mainTrophyText.text);

        // 39001 is one over the gold, so both the check and the purchase fail, while 1000 succeeds
        // and leaves 38000. 31 diamonds exceed 30, while 10 leaves 20, and the server user's
        // balances follow both purchases.
        Assert.False(w.CheckGoldPurchase(39001));
        Assert.False(w.MakeGoldPurchase(39001));
        Assert.True(w.MakeGoldPurchase(1000));
        Assert.False(w.MakeDiamondPurchase(31));
        Assert.True(w.MakeDiamondPurchase(10));
        Frames();
        Assert.Equal("38000", w.purchaseCardGoldText.text);
        Assert.Equal("20", w.purchaseCardDiamondText.text);
        Assert.Equal(38000, user.GoldCards);
        Assert.Equal(20, user.DiamondCards);

        w.AddGoldCardAmount(5000); // above the level's 40000 cap
        Frames(2);
        // 38000 + 5000 = 43000 is shown as 40000.
        Assert.Equal("40000", w.mainGoldCardText.text);

        // Pausing saves the capped gold and the diamonds to prefs and sends the capped gold to the
        // server.
        EngineHost.ApplicationPause(true);
        Assert.Equal(40000, PlayerPrefs.GetInt("currentGoldCardPrefs"));
        Assert.Equal(20, PlayerPrefs.GetInt("currentDiamondCardPrefs"));
        Assert.Equal(40000, user.GoldCards);
    }

    [Fact]
    public void CameraPansPinchesScrollsAtTheEdgeWhileDraggingAndZoomsOut()
    {
        Stadium s = Build();
        Transform cam = s.cam.transform;
        // One touch and a held mouse at the centre make the press frame. Moving the mouse 320
        // pixels right on the next frame pans the camera to x 100 and leaves z unchanged.
        EngineHost.SetTouches(new Touch { position = new Vector2(640, 360) });
        EngineHost.SetMouse(new Vector2(640, 360), true);
        Frames();
        EngineHost.SetMouse(new Vector2(960, 360), true);
        Frames();
        Assert.Equal(100, cam.position.x, 3);
        Assert.Equal(-3000, cam.position.z, 3);

        // With the mouse released, two touches move apart by 50 pixels each, and the pinch narrows
        // the field of view from 20 to 19.
        EngineHost.SetMouse(new Vector2(960, 360), false);
        EngineHost.SetTouches(
            new Touch { position = new Vector2(500, 360), deltaPosition = new Vector2(-50, 0) },
            new Touch { position = new Vector2(780, 360), deltaPosition = new Vector2(50, 0) });
        Frames();
        Assert.Equal(19, s.camera.fieldOfView, 3);

        EngineHost.SetTouches();
        // With no touches and dragging turned on, the mouse held at x 1270 scrolls at the edge
        // from 100 to 120. The slide triggers are hidden while dragging.
        s.cam.turnOnDragging();
        EngineHost.SetMouse(new Vector2(1270, 360), true);
        Frames(3);
        Assert.Equal(120, cam.position.x, 3); // two frames past the press frame, 10 each
        Assert.False(s.cam.SlideTriggers.activeSelf);

        // Zooming out sets the field of view to 26.
        EngineHost.Click(s.button["ZoomOut"]);
        Assert.Equal(26, s.camera.fieldOfView, 3);
    }

    [Fact]
    public void MinutesAwayFillTheConcessionsAndLeavingStampsTheTime()
    {
        // Gives the minutes since DateTime(0), the scale in which the test writes and later reads
        // lastoffline.
        double Minutes() { return (DateTime.Now.ToUniversalTime() - new DateTime(0).ToUniversalTime()).TotalMinutes; }
        // The stamp is set 60.5 minutes back, which counts as 60 whole minutes away.
        PlayerPrefs.SetString("lastoffline", (Minutes() - 60.5).ToString());
        Stadium s = Build();
        EngineHost.Run(1f);

        Assert.Equal(60, TimeMaster.intTotalOffline);
        // 2000 gold an hour in 15 s ticks: 60 offline minutes at four ticks each plus the first tick.
        Assert.Equal(2008, s.panel["Zone7b"].GetComponent<ConcessionZone>().concessionObj.GetGoldCardContainer());
        Assert.Equal(2008, s.panel["Zone8b"].GetComponent<ConcessionZone>().concessionObj.GetGoldCardContainer());
        // The stand holding gold shows its collect notification.
        Assert.True(s.panel["Zone8b"].GetComponent<ConcessionZone>().collectNotification.activeSelf);

        // Quitting saves each concession's gold and restamps lastoffline to a value within the
        // last minute.
        EngineHost.ApplicationQuit();
        Assert.Equal(2008, PlayerPrefs.GetInt("Zone7bGoldContainerPrefs"));
        Assert.InRange(double.Parse(PlayerPrefs.GetString("lastoffline")), Minutes() - 1, Minutes());
    }
}
