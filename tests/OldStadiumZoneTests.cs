/*
 * Runs xUnit scenarios against the old stadium's scripts. Each test builds a small scene in code,
 * drives it with EngineHost clicks, touches, mouse input, frames and quit or pause events, and
 * then checks UI state and PlayerPrefs. The builders (BuildStadium, BuildCamera, BuildStages,
 * PopcornStand) create an inactive root, add components, fill their unset references through Wire,
 * link the scripts to each other, and only then activate the root, so the scripts start against a
 * finished scene. Buttons made with On or Btn route a click to the method under test. Tests seed
 * PlayerPrefs before building because the scripts read saved values when they start.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Xunit;

/// <summary>Old stadium: zones and shop, legacy camera, long-press, stage unlocks, small UI.</summary>
public class OldStadiumZoneTests : GameTest
{
    // ---- scene building: wire every unset GameObject/Text/Image field as the editor would ----

    private static T Wire<T>(T c) where T : Component
    {
        // Reflects over the public instance fields of T, including inherited ones, so every
        // inspector-style slot gets a child object named after its field.
        foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // References set by hand before the call are kept. BuildStadium relies on this so that
            // ZoneManager.NoCards stays the shop's object.
            if (f.GetValue(c) != null) continue;
            // Only GameObject, Text and Image slots are filled. Fields of any other type stay
            // unset and must be assigned by the caller.
            if (f.FieldType == typeof(GameObject)) f.SetValue(c, Make(f.Name, c.gameObject));
            else if (f.FieldType == typeof(Text)) f.SetValue(c, Add<Text>(f.Name, c.gameObject));
            else if (f.FieldType == typeof(Image)) f.SetValue(c, Add<Image>(f.Name, c.gameObject));
        }
        // Returns the same component so that building and wiring can be chained in one expression.
        return c;
    }

    /// <summary>
    /// Reuses a Button already on the object or adds one, then appends the listener. Calling it
    /// twice on one object registers both actions.
    /// </summary>
    private static GameObject On(GameObject go, UnityAction action)
    {
        (go.GetComponent<Button>() ?? go.AddComponent<Button>()).onClick.AddListener(action);
        // Returns the object so the wired button can be stored or clicked directly.
        return go;
    }

    /// <summary>
    /// Creates a child object and makes it a button for the action in one step.
    /// </summary>
    private static GameObject Btn(string name, GameObject parent, UnityAction action) { return On(Make(name, parent), action); }

    /// <summary>
    /// Minutes elapsed since DateTime(0), taken in universal time. Seeding "lastoffline" with this
    /// value minus 100 makes the scene see 100 offline minutes.
    /// </summary>
    private static double MinutesNow() { return (DateTime.Now.ToUniversalTime() - new DateTime(0).ToUniversalTime()).TotalMinutes; }

    /// <summary>
    /// Bundle of the stadium scripts that the tests click and inspect after BuildStadium.
    /// </summary>
    private class Stadium
    {
        /// <summary>
        /// Inactive container of the whole zone scene. Activating it starts every script at once.
        /// </summary>
        public GameObject root;
        /// <summary>
        /// Central script. It is linked to the timer, buildings, shop items and shop.
        /// </summary>
        public ZoneManager zm;
        /// <summary>
        /// Holds the per-zone room objects, whose active state shows which room was built.
        /// </summary>
        public ZoneBuildings buildings;
        /// <summary>
        /// Shop item logic, including the scoreboard price and the blocker overlays.
        /// </summary>
        public SetItemActive items;
        /// <summary>
        /// Shop window script. It owns the NoCards panel that ZoneManager shares.
        /// </summary>
        public testshop shop;
    }

    /// <summary>The old stadium's zone scene: TimeMaster, TimerMaster, ZoneManager and its shop.</summary>
    private static Stadium BuildStadium()
    {
        // The root is created inactive so that nothing runs until all the links below are in
        // place.
        var s = new Stadium { root = Make("Stadium", null, false) };
        // Zone7b and Zone8b are created inactive with a ConcessionZone each.
        TimeMaster time = Add<TimeMaster>("TimeMaster", s.root);
        time.Zone7b = Make("Zone7b", s.root, false); time.Zone7b.AddComponent<ConcessionZone>();
        time.Zone8b = Make("Zone8b", s.root, false); time.Zone8b.AddComponent<ConcessionZone>();
        // The timer is wired now, but its ZoneManager link can only be set further down, once
        // ZoneManager exists.
        TimerMaster timer = Wire(Add<TimerMaster>("TimerMaster", s.root));
        s.buildings = Wire(Add<ZoneBuildings>("Buildings", s.root));
        s.shop = Wire(Add<testshop>("Shop", s.root));
        s.zm = Add<ZoneManager>("ZoneManager", s.root);
        s.items = Add<SetItemActive>("ShopItems", s.root);
        // The cross-links are set before Wire(s.zm), so Wire only fills the slots that are still
        // empty.
        s.zm.TimerMasterScript = timer; s.zm.ZoneBuildingsScript = s.buildings;
        s.zm.SetItemActiveScript = s.items; s.zm.testshopscript = s.shop;
        // ZoneManager and the shop share one NoCards object. The gold-shortage test reads it
        // through ZoneManager.
        s.zm.NoCards = s.shop.NoCards;
        Wire(s.zm);
        // A price of 5000 gives the scoreboard purchase its drop from 19510 to 14510.
        s.items.ZoneManagerScript = s.zm; s.items.priceOfScoreboard = 5000;
        Wire(s.items);
        timer.ZoneManagerScript = s.zm;
        // Hides the shop, the NoCards panel and the scoreboard, so each test starts from a closed,
        // unbuilt state.
        s.shop.theshop.SetActive(false); s.zm.NoCards.SetActive(false); s.items.ScoreBoardObject.SetActive(false);
        return s;
    }

    // ---- zones and shop ----

    [Fact]
    public void ZoneManager_OfflineIncome_Scoreboard_RoomBuild_Save()
    {
        // Stores the timestamp 100 minutes back as a string, so the offline credit is computed
        // over exactly 100 minutes.
        PlayerPrefs.SetString("lastoffline", (MinutesNow() - 100).ToString());
        Stadium s = BuildStadium();
        GameObject collect = Btn("Collect7b", s.root, s.items.zone7bCollect);
        // One click opens the shop and lets the items script update its counts and blockers, just
        // as the scene's shop button does.
        GameObject shopButton = Btn("ShopButton", s.root, () => { s.shop.test_shop(); s.items.shopButtonPressed(); });
        // The scoreboard button already exists from Wire, so On only attaches the purchase handler
        // to it.
        On(s.items.scoreboardButton, s.zm.scoreboardItemSelected);
        GameObject xpButton = Btn("xpRoom", s.root, s.zm.xpTrainingSelected);
        On(s.zm.Zone7aBuild, s.zm.zone7aBuildButton);
        s.root.SetActive(true);
        // Gives Start and the load routines frames to run before the HUD is checked.
        Frames(20);

        // HUD from the first-run defaults; zone B credited 100 offline minutes x 5.55 x 6.
        Assert.Equal("16180", s.zm.currencyText.text);
        Assert.Equal("25", s.zm.currencyDiamondText.text);
        Assert.Equal("100", s.zm.trophyText.text);
        Assert.False(s.zm.Zone7aBuild.activeSelf);
        // 100 × 5.55 × 6 = 3330. The upper bound of the range allows for floating-point error.
        Assert.InRange(ZoneManager.zoneBStored, 3330, 3331);
        EngineHost.Click(collect);
        Frames(1);
        // 16180 + 3330 = 19510, so collecting moves the whole stored zone-B credit into gold.
        Assert.Equal("19510", s.zm.currencyText.text);

        // Buy the scoreboard from the shop.
        EngineHost.Click(shopButton);
        Assert.True(s.shop.theshop.activeSelf);
        Assert.Equal("0/1", s.items.countSB.text);
        EngineHost.Click(s.items.scoreboardButton);
        Frames(1);
        // 19510 − 5000 scoreboard price = 14510. The shop closes after the purchase.
        Assert.Equal("14510", s.zm.currencyText.text);
        Assert.False(s.shop.theshop.activeSelf);
        Assert.True(s.items.ScoreBoardObject.activeSelf);
        Assert.Equal("1/1", s.items.countSB.text);

        // Pick the extra-point room, then build it in zone 7a.
        EngineHost.Click(xpButton);
        Frames(1);
        // After a room type is picked, the empty zones show build bubbles and the main build
        // button is hidden.
        Assert.True(s.zm.Zone7aBuild.activeSelf && s.zm.Zone10aBuild.activeSelf);
        Assert.False(s.zm.BuildButton.activeSelf);
        EngineHost.Click(s.zm.Zone7aBuild);
        Frames(10);
        Assert.True(s.buildings.Zone7axpTrain1.activeSelf);
        Assert.False(s.buildings.Zone7aRecepTrain1.activeSelf);
        Assert.False(s.zm.Zone7aBuild.activeSelf);
        Assert.True(s.zm.BuildButton.activeSelf);
        Assert.Equal("4510", s.zm.currencyText.text);
        Assert.Equal(4510, PlayerPrefs.GetInt("currentGoldCardPrefs"));

        // The quit event saves the zone types. A zone with no room, here 8a, is saved as "empty".
        EngineHost.ApplicationQuit();
        Assert.Equal("xpTrain1", PlayerPrefs.GetString("zone7aTypePrefs"));
        Assert.Equal("empty", PlayerPrefs.GetString("zone8aTypePrefs"));
        Assert.Equal(1, PlayerPrefs.GetInt("scoreBoardBuiltPrefs"));
    }

    // Fault: onStadiumReturn started a second zone-B timer beside Start's, doubling the income.
    [Fact]
    public void ZoneBPaysFromOneTimer()
    {
        // No "lastoffline" is seeded here, so only the running timer adds to zoneBStored.
        Stadium s = BuildStadium();
        s.root.SetActive(true);
        Frames(1);
        double stored = ZoneManager.zoneBStored;
        // Runs 300 seconds in 0.5-second steps. Ticks at 7, 17, …, 297 give 30 payouts of 5.55
        // each.
        EngineHost.Run(300f, 0.5f);
        // Compared to 6 decimal places to absorb floating-point drift over the 30 additions.
        Assert.Equal(stored + 30 * 5.55, ZoneManager.zoneBStored, 6);   // 7 s, then every 10 s
    }

    [Fact]
    public void SavedZonesRestore_FullStadiumBlocksRooms_TooLittleGoldRefused()
    {
        // Fills all four zones with ryTrain1. The next line then overwrites 9a, giving a mixed
        // saved layout.
        foreach (string zone in new[] { "7a", "8a", "9a", "10a" }) PlayerPrefs.SetString("zone" + zone + "TypePrefs", "ryTrain1");
        PlayerPrefs.SetString("zone9aTypePrefs", "fgTrain1");
        // 4000 gold is below the 10000 a room costs in the other tests, which sets up the refusal
        // below.
        PlayerPrefs.SetInt("currentGoldCardPrefs", 4000);
        PlayerPrefs.SetInt("scoreBoardBuiltPrefs", 1);
        Stadium s = BuildStadium();
        GameObject shopButton = Btn("ShopButton", s.root, () => { s.shop.test_shop(); s.items.shopButtonPressed(); });
        GameObject ryButton = Btn("ryRoom", s.root, s.zm.ryTrainingSelected);
        s.root.SetActive(true);
        Frames(20);
        Assert.True(s.buildings.Zone7aryTrain1.activeSelf && s.buildings.Zone10aryTrain1.activeSelf);
        Assert.True(s.buildings.Zone9afgTrain1.activeSelf);
        Assert.False(s.buildings.Zone9aryTrain1.activeSelf);
        // The restore also publishes zone 9a's type through a static field on
        // PlayerStadiumManager.
        Assert.Equal("fgTrain1", PlayerStadiumManager.panel9aInfo);
        Assert.True(s.items.ScoreBoardObject.activeSelf);

        // All four zones full: the shop blocks the rooms and the built scoreboard.
        EngineHost.Click(shopButton);
        // With every zone occupied, the shop shows the blockers for room items. The saved
        // scoreboard flag shows the scoreboard blocker too.
        Assert.True(s.items.receptionsBlocker.activeSelf && s.items.rushingYBlocker.activeSelf);
        Assert.True(s.items.ScoreboardBlocker.activeSelf);
        Assert.Equal("1/1", s.items.countSB.text);

        // Too little gold for a room: NoCards for 1.5 s, no build bubbles, nothing spent.
        EngineHost.Click(ryButton);
        Frames(2);
        Assert.True(s.zm.NoCards.activeSelf);
        Assert.False(s.zm.Zone7aBuild.activeSelf);
        // Waits past the NoCards display time. Gold is unchanged because nothing was charged.
        Frames(45);
        Assert.False(s.zm.NoCards.activeSelf);
        Assert.Equal("4000", s.zm.currencyText.text);
    }

    // Fault: occupied zones offered a build bubble, and a fourth room built in the session left
    // the stadium counted as having space.
    [Fact]
    public void OnlyEmptyZonesOfferABuild_AndTheFourthRoomFillsTheStadium()
    {
        // Only 10a is left empty, so it is the one zone expected to offer a build.
        foreach (string zone in new[] { "7a", "8a", "9a" }) PlayerPrefs.SetString("zone" + zone + "TypePrefs", "ryTrain1");
        PlayerPrefs.SetInt("currentGoldCardPrefs", 20000);
        Stadium s = BuildStadium();
        GameObject xpButton = Btn("xpRoom", s.root, s.zm.xpTrainingSelected);
        // Attaches the build handler to the 10a bubble, which Wire created.
        On(s.zm.Zone10aBuild, s.zm.zone10aBuildButton);
        s.root.SetActive(true);
        Frames(20);

        EngineHost.Click(xpButton);
        Frames(1);
        Assert.False(s.zm.Zone7aBuild.activeSelf || s.zm.Zone8aBuild.activeSelf || s.zm.Zone9aBuild.activeSelf);
        Assert.True(s.zm.Zone10aBuild.activeSelf);
        EngineHost.Click(s.zm.Zone10aBuild);
        Frames(10);
        // 20000 − 10000 = 10000, so one room was charged.
        Assert.Equal("10000", s.zm.currencyText.text);

        // Every zone has a room now: the next pick builds nothing and leaves the stadium's buttons.
        EngineHost.Click(xpButton);
        Frames(1);
        // With all four zones taken, no bubble appears, and the stadium's build and draft buttons
        // come back.
        Assert.False(s.zm.Zone10aBuild.activeSelf);
        Assert.True(s.zm.BuildButton.activeSelf && s.zm.DraftButton.activeSelf);
    }

    // Fault: above stadium level 1 the saved rooms were not read, so the next save wiped them.
    [Fact]
    public void AtStadiumLevel2TheSavedRoomsReturnAndStaySaved()
    {
        // Level 2 sends the load through the path for levels above 1.
        PlayerPrefs.SetInt("stadiumLevelPrefs", 2);
        PlayerPrefs.SetString("zone7aTypePrefs", "xpTrain1");
        Stadium s = BuildStadium();
        s.root.SetActive(true);
        Frames(20);
        Assert.True(s.buildings.Zone7axpTrain1.activeSelf);

        // The pause event triggers a save. The check confirms that the restored room was written
        // back rather than cleared.
        EngineHost.ApplicationPause(true);
        Assert.Equal("xpTrain1", PlayerPrefs.GetString("zone7aTypePrefs"));
    }

    // ---- legacy camera ----

    private class Cam
    {
        /// <summary>
        /// Also carries PanCamera and is moved by the zoom and pan logic.
        /// </summary>
        public Camera camera;
        public PanCamera pan;
        /// <summary>
        /// The board object is never activated in this builder. The tests only read its
        /// stopDragButton.
        /// </summary>
        public PlayerStadiumManager board;
        /// <summary>
        /// zoom7a is the wired zoom button. panOff and panOn are test buttons bound to PanCamera's
        /// mode switches.
        /// </summary>
        public GameObject zoom7a, panOff, panOn;
    }

    private static Cam BuildCamera()
    {
        var c = new Cam();
        GameObject root = Make("Stadium", null, false);
        GameObject camGo = Make("Main Camera", root);
        c.camera = camGo.AddComponent<Camera>();
        // The starting FOV of 21 is what the pinch narrows to 20.
        c.camera.fieldOfView = 21;
        // This is the home position that zooming out returns to, and the base of the pan checks.
        camGo.transform.position = new Vector3(0, -1, 65);
        c.board = Make("PlayerStadiumManager", null, false).AddComponent<PlayerStadiumManager>();
        // stopDragButton starts hidden so the pan-off click can be seen to show it.
        Wire(c.board).stopDragButton.SetActive(false);
        c.pan = camGo.AddComponent<PanCamera>();
        c.pan.PlayerStadiumScript = c.board;
        // text7a starts hidden. It appears only after a zoom into 7a has settled.
        Wire(c.pan).text7a.SetActive(false);
        CameraFOV fov = Add<CameraFOV>("Pinch", root);
        // CameraFOV and PanCamera reference each other, and CameraFOV acts on this camera.
        fov.PanCameraScript = c.pan; fov.selectedCamera = c.camera; c.pan.CameraFOVScript = fov;
        ZoomManager zoom = Add<ZoomManager>("ZoomManager", root);
        zoom.MasterCameraScript = c.pan;
        Wire(zoom);
        c.zoom7a = On(zoom.ZoomButton7a, zoom.Zoom7aPressed);
        c.panOff = Btn("PanOff", root, c.pan.CamPanOff);
        c.panOn = Btn("PanOn", root, c.pan.CamPan_On);
        root.SetActive(true);
        // Lets Start run on all the camera scripts before a test begins.
        Frames(2);
        return c;
    }

    /// <summary>Two fingers moving apart fast, one frame's worth.</summary>
    private static void Spread()
    {
        // Two fingers 300 px apart, each moving outward by 20 px in one 0.03-second step, so the
        // gap grows to 340.
        EngineHost.SetTouches(
            new Touch { position = new Vector2(500, 300), deltaPosition = new Vector2(-20, 0), deltaTime = 0.03f, phase = TouchPhase.Moved },
            new Touch { position = new Vector2(800, 300), deltaPosition = new Vector2(20, 0), deltaTime = 0.03f, phase = TouchPhase.Moved });
    }

    /// <summary>
    /// Presses at the screen point (640, 360), jumps by dx while held, keeps holding for the given
    /// frames, then releases at the moved point.
    /// </summary>
    private static void MouseDrag(float dx, int frames)
    {
        EngineHost.SetMouse(new Vector2(640, 360), true);
        Frames(1);
        EngineHost.SetMouse(new Vector2(640 + dx, 360), true);
        Frames(frames);
        EngineHost.SetMouse(new Vector2(640 + dx, 360), false);
        Frames(1);
    }

    [Fact]
    public void DoubleTapZooms_ThirdCancels_PinchAndPanModes()
    {
        // BuildCamera has already run two frames, so the scripts are started.
        Cam c = BuildCamera();

        // Spreading two fingers fast narrows the field of view by one.
        Spread();
        Frames(1);
        // 21 − 1 = 20. A single fast spread narrows the target FOV by one step.
        Assert.Equal(20f, PanCamera.newFov);
        Assert.True(CameraFOV.currentlyPinching);
        // Calling SetTouches with no arguments lifts both fingers so that later clicks are not
        // read as a pinch.
        EngineHost.SetTouches();
        Frames(1);

        // Two quick taps on the zone 7a button zoom there; the label shows after 0.5 s.
        EngineHost.Click(c.zoom7a);
        EngineHost.Click(c.zoom7a);
        Frames(1);
        // Two clicks in the same frame count as a double tap and jump the camera to zone 7a's
        // view.
        Assert.Equal(new Vector3(-8.8f, -6, 65), c.camera.transform.position);
        Assert.False(c.pan.lockerButton.activeSelf);
        Frames(20);
        Assert.True(c.pan.text7a.activeSelf);
        Assert.True(c.camera.fieldOfView < 10);
        // A third tap while zoomed returns to the home position and reverses the UI changes.
        EngineHost.Click(c.zoom7a);
        Frames(1);
        Assert.Equal(new Vector3(0, -1, 65), c.camera.transform.position);
        Assert.False(c.pan.text7a.activeSelf);
        Assert.True(c.pan.lockerButton.activeSelf);

        // Pan off hands input to drag-drop and pins the camera; pan on lets a drag move it.
        EngineHost.Click(c.panOff);
        Assert.True(c.board.stopDragButton.activeSelf);
        Assert.False(c.pan.buildButton.activeSelf);
        // In pan-off mode a 640 px drag leaves the camera at home.
        MouseDrag(640, 3);
        Assert.Equal(new Vector3(0, -1, 65), c.camera.transform.position);
        EngineHost.Click(c.panOn);
        MouseDrag(640, 3);
        // With panning on, the same 640 px drag over 3 frames moves x to 1.5.
        Assert.Equal(1.5f, c.camera.transform.position.x, 3);
        MouseDrag(1280 * 4, 5);
        // A drag of 5120 px is expected to stop at x 13, the far edge of the pan range.
        Assert.Equal(new Vector3(13, -1, 65), c.camera.transform.position);
    }

    [Fact]
    public void LoneTapsExpire_AndZoomLocksPinch()
    {
        Cam c = BuildCamera();
        // A single tap followed by 40 frames is expected to expire, so the next tap starts a new
        // pair.
        EngineHost.Click(c.zoom7a);
        Frames(40);
        EngineHost.Click(c.zoom7a);
        Frames(1);
        Assert.Equal(new Vector3(0, -1, 65), c.camera.transform.position);

        // This tap pairs with the one at 314, which has not yet expired after one frame, so it
        // zooms.
        EngineHost.Click(c.zoom7a);
        Frames(1);
        Assert.Equal(-8.8f, c.camera.transform.position.x, 3);
        // Zoomed in: a pinch no longer changes the target view, nor does a drag pan.
        Spread();
        Frames(1);
        // While zoomed, the target FOV is set to 2 instead of being narrowed by one.
        Assert.Equal(2f, PanCamera.newFov);
        EngineHost.SetTouches();
        // The drag is done without touches and must not move the zoomed camera.
        MouseDrag(640, 3);
        Assert.Equal(-8.8f, c.camera.transform.position.x, 3);
    }

    // ---- long-press to drag ----

    [Fact]
    public void HoldingAFigureSwitchesItToDragging_ReleaseResets()
    {
        GameObject root = Make("Board", null, false);
        // Five figures, each with a 2D collider for mouse events and the Player component whose
        // drag state is checked.
        var figures = new PlayerStadiumManager.Player[5];
        for (int i = 0; i < 5; i++)
        {
            GameObject fig = Make("Player" + (i + 1), root);
            fig.AddComponent<BoxCollider2D>();
            figures[i] = fig.AddComponent<PlayerStadiumManager.Player>();
        }
        LongPress press = Add<LongPress>("LongPress", root);
        press.player1 = figures[0].gameObject; press.player2 = figures[1].gameObject; press.player3 = figures[2].gameObject;
        press.player4 = figures[3].gameObject; press.player5 = figures[4].gameObject;
        root.SetActive(true);
        Frames(1);

        // A short tap on figure 2 does not switch it.
        EngineHost.SetMouse(new Vector2(100, 100), true);
        // OnMouseDown is sent directly because no mouse raycast happens here. The button-held
        // state comes from SetMouse.
        EngineHost.SendMessage(figures[1].gameObject, "OnMouseDown");
        Frames(2);
        EngineHost.SetMouse(new Vector2(100, 100), false);
        Frames(1);
        Assert.False(figures[1].isDragging);
        // Releasing early leaves dragging off and resets the timer to zero.
        Assert.Equal(0f, figures[1].dragTimer);

        // A long hold does; the others stay untouched, even with the button down.
        EngineHost.SetMouse(new Vector2(100, 100), true);
        EngineHost.SendMessage(figures[1].gameObject, "OnMouseDown");
        // Three frames of holding are not enough, but five are. This brackets the hold threshold.
        Frames(3);
        Assert.False(figures[1].isDragging);
        Frames(2);
        Assert.True(figures[1].playerDragTimerComplete);
        Assert.True(figures[1].isDragging);
        // The timer is expected to have been reset below 2 once the switch to dragging happens.
        Assert.True(figures[1].dragTimer < 2);
        Assert.False(figures[0].isDragging || figures[2].isDragging || figures[0].playerDragTimerComplete);

        EngineHost.SetMouse(new Vector2(100, 100), false);
        Frames(1);
        // Releasing clears both flags on the figure that was held.
        Assert.False(figures[1].isDragging || figures[1].playerDragTimerComplete);
    }

    // ---- stage unlocks ----

    private static StadiumLevelManager BuildStages()
    {
        GameObject root = Make("Stages", null, false);
        StadiumLevelManager levels = Add<StadiumLevelManager>("StadiumLevelManager", root);
        // Wire creates the stage and lock objects. Four of them are hidden so unlocks can be seen
        // turning them on.
        Wire(levels);
        levels.Stage1_Scoreboard.SetActive(false);
        levels.Stage1b.SetActive(false);
        levels.Stage2a.SetActive(false);
        levels.Stage2b.SetActive(false);
        root.SetActive(true);
        Frames(1);
        return levels;
    }

    [Fact]
    public void StageUnlocks_SavedOnPause_ScoreboardRestored()
    {
        StadiumLevelManager levels = BuildStages();
        Assert.False(levels.Stage1_Scoreboard.activeSelf);
        // The buttons have no parent and are clicked at once, so they exist only to route the
        // calls.
        EngineHost.Click(Btn("Stage1b", null, levels.stage_1b_On));
        EngineHost.Click(Btn("Scoreboard", null, levels.scoreboard_On));
        Assert.False(levels.Stage1a.activeSelf);
        Assert.True(levels.Stage1b.activeSelf);
        Assert.False(levels.ConcessionLock.activeSelf || levels.ScoreboardLock.activeSelf);
        Assert.True(levels.Stage1_Scoreboard.activeSelf);

        EngineHost.ApplicationPause(true);
        Assert.Equal(1, PlayerPrefs.GetInt("stage1bOnPrefs"));
        Assert.Equal(1, PlayerPrefs.GetInt("scoreboardOnPrefs"));
        // The test expects stage2aOnPrefs to hold 2 after the save.
        Assert.Equal(2, PlayerPrefs.GetInt("stage2aOnPrefs"));

        // Next session: the scoreboard comes back on.
        UnityEngine.Object.Destroy(GameObject.Find("/Stages"));
        Frames(1);
        StadiumLevelManager next = BuildStages();
        // The new manager reads scoreboardOnPrefs when it starts and turns the scoreboard back on.
        Assert.True(next.Stage1_Scoreboard.activeSelf);
    }

    // ---- small UI ----

    [Fact]
    public void Popups_ActionTray_ItemCounts_Particles_Welcome_Hexes_Popcorn()
    {
        // These are seeded before building so that WelcomeScript shows them.
        PlayerPrefs.SetInt("gamesWon", 3);
        PlayerPrefs.SetInt("trophyCount", 120);
        GameObject root = Make("UI", null, false);
        GameObject system = Make("System", root);
        system.AddComponent<GameController>();
        system.AddComponent<SoundManager>();
        // BuildAddons holds the 1000 starting currency, and UpgradeAddons reads it.
        system.AddComponent<BuildAddons>().master_currency = 1000;
        UpgradePopup popups = Wire(Add<UpgradePopup>("Popups", root));
        ActionTray tray = Wire(Add<ActionTray>("ActionTray", root));
        tray.ActionTrayText.AddComponent<Animator>();
        tray.ActionTrayText.SetActive(false);
        Item item = Add<Item>("ConcessionItem", root);
        // Item's child texts are located by name, and the count check reads "Count".
        Add<Text>("Title", item.gameObject); Add<Text>("Count", item.gameObject); Add<Text>("Desc", item.gameObject);
        On(item.gameObject, item.concession_count);
        ParticleEffects particles = Wire(Add<ParticleEffects>("Particles", root));
        particles.ScoreBoardParticle.SetActive(false);
        WelcomeScript welcome = Wire(Add<WelcomeScript>("Welcome", root));
        HexSelect hexes = Wire(Add<HexSelect>("Hexes", root));
        // Starts Hex3 off its constrained position so the constrain click visibly moves it.
        hexes.Hex3.transform.localPosition = new Vector3(1, 3.5f, 4);
        UpgradeAddons addons = Add<UpgradeAddons>("Addons", root);
        root.SetActive(true);
        Frames(1);

        // Windows: the score popup closes the shop; front office closes the score popup.
        Assert.False(popups.Scorepopup.activeSelf || popups.frontOfficeWindow.activeSelf);
        EngineHost.Click(Btn("ScoreButton", root, popups.ScorePopup_Open));
        Assert.True(popups.Scorepopup.activeSelf);
        Assert.False(popups.shopwindow.activeSelf);
        EngineHost.Click(Btn("OfficeButton", root, popups.frontOfficeWindow_Open));
        Assert.True(popups.frontOfficeWindow.activeSelf);
        Assert.False(popups.Scorepopup.activeSelf);

        // Action tray: opens with a room name; a second room slides it down and reopens.
        tray.RoomTrigger("Locker Room");
        Assert.True(tray.ActionTrayText.activeSelf);
        Assert.Equal("Locker Room", tray.roomNameText.text);
        tray.RoomTrigger("Field Goal");
        // A second room while the tray is open fires slideDown first. The name changes only after
        // the frames below.
        Assert.Contains("slideDown", EngineHost.AnimatorTriggers(tray.ActionTrayText.GetComponent<Animator>()));
        Frames(16);
        Assert.Equal("Field Goal", tray.roomNameText.text);

        // Item counts 1/2 then 2/2.
        Transform count = item.transform.Find("Count");
        EngineHost.Click(item.gameObject);
        Assert.Equal("1/2", count.GetComponent<Text>().text);
        EngineHost.Click(item.gameObject);
        Assert.Equal("2/2", count.GetComponent<Text>().text);

        // Scoreboard particle for 0.25 s.
        particles.ScoreBoard_PartON();
        Assert.True(particles.ScoreBoardParticle.activeSelf);
        // Nine frames cover the particle's 0.25-second display.
        Frames(9);
        Assert.False(particles.ScoreBoardParticle.activeSelf);

        Assert.Equal("3", welcome.GamesWonText.text);
        Assert.Equal("120", welcome.TrophyCountText.text);

        EngineHost.Click(Btn("Constrain", root, hexes.constrainHexs));
        // Constraining moves Hex3 from (1, 3.5, 4) to (1, 2, 0).
        Assert.Equal(new Vector3(1, 2, 0), hexes.Hex3.transform.localPosition);

        // Popcorn level 2 costs 300 of BuildAddons' 1000, then earns 2 a second.
        EngineHost.Click(Btn("Popcorn", root, addons.onClickUpgradePopcorn));
        // currency is a private field, so it is read through reflection.
        FieldInfo currency = typeof(UpgradeAddons).GetField("currency", BindingFlags.NonPublic | BindingFlags.Instance);
        Assert.Equal(700, currency.GetValue(addons));
        EngineHost.Run(2.01f);
        // 700 + 2 per second × 2 whole seconds = 704.
        Assert.Equal(704, currency.GetValue(addons));
    }

    /// <summary>
    /// Minimal scene with only BuildAddons and UpgradeAddons, starting from the given currency.
    /// </summary>
    private static UpgradeAddons PopcornStand(int currency)
    {
        GameObject root = Make("UI", null, false);
        Make("System", root).AddComponent<BuildAddons>().master_currency = currency;
        UpgradeAddons addons = Add<UpgradeAddons>("Addons", root);
        root.SetActive(true);
        Frames(1);
        return addons;
    }

    private static int Currency(UpgradeAddons addons)
    {
        // Unboxing with the int cast throws if the field is missing or is not an int.
        return (int)typeof(UpgradeAddons).GetField("currency", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(addons);
    }

    // Fault: a click with too little currency still raised the level, so the stand earned more unpaid.
    [Fact]
    public void PopcornLevelRisesOnlyWhenPaid()
    {
        UpgradeAddons addons = PopcornStand(500);
        GameObject popcorn = Btn("Popcorn", null, addons.onClickUpgradePopcorn);
        EngineHost.Click(popcorn);                  // level 2 for 300
        EngineHost.Click(popcorn);                  // level 3 costs 700: refused
        // 500 − 300 = 200. The 700 for level 3 is refused and nothing more is taken.
        Assert.Equal(200, Currency(addons));
        EngineHost.Run(2.01f);
        Assert.Equal(204, Currency(addons));       // still level 2's 2 a second
    }

    // Fault: the click past the last of the twelve prices read beyond the price table.
    [Fact]
    public void PopcornStopsAtTheTopLevel()
    {
        // A million covers every price, so only the top level limits the purchases.
        UpgradeAddons addons = PopcornStand(1000000);
        GameObject popcorn = Btn("Popcorn", null, addons.onClickUpgradePopcorn);
        for (int i = 0; i < 12; i++) EngineHost.Click(popcorn);
        // Eleven purchases for levels 2 to 12 total 698400. The twelfth click charges nothing.
        Assert.Equal(1000000 - 698400, Currency(addons));   // levels 2 to 12 bought
    }
}
