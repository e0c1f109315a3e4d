/*
 * Drives the comic, draft-room, weekly-draft, intro-video, diamond-store and easter-egg screens
 * through simulated clicks, swipes, frames and timed runs. It then checks the active scene,
 * PlayerPrefs, UI text and server requests. Most tests build only the GameObjects a component
 * needs, often inactive, so that its fields are wired before activation runs its start-up code.
 * The server instance and the store's static members are shared objects whose settings and
 * counters the tests read and change. Within a test, PlayerPrefs carries state from one step to
 * the next, such as the comic flags across a relaunch.
 */
using System.Linq;
using GameServer;
using Sfs2X;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using Sfs2X.Util;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ComicDraftStoreTests : GameTest
{
    // ---- helpers ----

    private static string Scene() { return SceneManager.GetActiveScene().name; }

    /// <summary>
    /// SceneManager.LoadScene only takes effect on a later frame, so the frames are stepped here
    /// before a test adds objects that must live in the new scene.
    /// </summary>
    private static void EnterScene(string name)
    {
        SceneManager.LoadScene(name);
        Frames();
    }

    private static GameObject ButtonFor(string name, UnityEngine.Events.UnityAction action)
    {
        Button button = Add<Button>(name);
        // Clicks go through the Button's onClick event, so each test reaches the component method
        // the same way a player's tap would.
        button.onClick.AddListener(action);
        return button.gameObject;
    }

    /// <summary>A stadium Wallet (level 1, 40000 gold cap) as the stadium scene has it.</summary>
    private static Wallet MakeWallet(int gold, int diamonds)
    {
        // The balances go into PlayerPrefs before the wallet exists, so they are in place when it
        // is activated at the end; tests read them back only through the wallet's texts.
        PlayerPrefs.SetInt("currentGoldCardPrefs", gold);
        PlayerPrefs.SetInt("currentDiamondCardPrefs", diamonds);
        // The level object sets a 40000 gold cap for level 1, and StadiumLevel is created from it
        // before the wallet, so the level is already there when the wallet starts.
        SFSObject level = new SFSObject();
        level.PutInt("maxGoldCards", 40000);
        level.PutInt("level", 1);
        level.PutSFSObject("availRooms", new SFSObject());
        level.PutInt("nRoom", 4);
        level.PutInt("nConssn", 1);
        StadiumLevel.Create("StadiumLevel", level);
        // The wallet object starts inactive so that all seven text fields are assigned before
        // SetActive(true) runs its start-up code.
        GameObject go = Make("Wallet", null, false);
        Wallet wallet = go.AddComponent<Wallet>();
        wallet.mainGoldCardText = Add<Text>("Gold", go);
        wallet.mainDiamondCardText = Add<Text>("Diamonds", go);
        wallet.mainTrophyText = Add<Text>("Trophies", go);
        wallet.shopGoldCardText = Add<Text>("ShopGold", go);
        wallet.shopDiamondCardText = Add<Text>("ShopDiamonds", go);
        wallet.purchaseCardGoldText = Add<Text>("PurchaseGold", go);
        wallet.purchaseCardDiamondText = Add<Text>("PurchaseDiamonds", go);
        go.SetActive(true);
        return wallet;
    }

    // ---- Comics ----

    [Fact]
    public void ComicNextButtonWalksTheComicsAndClearsTheirFirstTimeFlags()
    {
        // The first comic leads straight to the draft screen, while Comic2 and Comic3 chain into
        // each other and then into the stadium, each clearing its own first-time flag.
        EnterScene("Comic");
        EngineHost.Click(ButtonFor("Next", Add<ComicMain>("ComicMain").comicTrigger));
        Frames();
        Assert.Equal("DraftReadyUp", Scene());

        EnterScene("Comic2");
        EngineHost.Click(ButtonFor("Next", Add<ComicMain>("ComicMain").comicTrigger));
        Frames();
        Assert.Equal("Comic3", Scene());
        Assert.Equal("false", PlayerPrefs.GetString("comic2FirstTime"));

        // No scene is entered here: the click happens in Comic3, which the previous click loaded,
        // so a fresh ComicMain and button are added to that scene.
        EngineHost.Click(ButtonFor("Next", Add<ComicMain>("ComicMain").comicTrigger));
        Frames();
        Assert.Equal("Stadium v4", Scene());
        Assert.Equal("false", PlayerPrefs.GetString("comic3FirstTime"));
    }

    // Fault: nothing set comicFirstTime to "false", so every launch made a new user and showed Comic.
    [Fact]
    public void AfterTheFirstComicTheNextLaunchLogsInTheSameUser()
    {
        // A LogIn with no stored user lands in Comic, so a first launch starts with the first
        // comic.
        LogIn();
        Assert.Equal("Comic", Scene());
        EngineHost.Click(ButtonFor("Next", Add<ComicMain>("ComicMain").comicTrigger));
        Frames();
        Assert.Equal("DraftReadyUp", Scene());

        // The relaunch must reach Comic2, the next comic, rather than Comic again.
        RelaunchAndAssertTheSameUserReaches("Comic2");
    }

    // Fault: leaving the first comic midway left comicFirstTime "true", and the next launch logged in
    // without usrId, so the server made a new user in place of the stored one.
    [Fact]
    public void LeavingTheFirstComicMidwayKeepsTheUserAtTheNextLaunch()
    {
        LogIn();
        // ComicMain is added but Next is never clicked, so the relaunch must show Comic again
        // while keeping the same user.
        Add<ComicMain>("ComicMain");
        Frames();

        RelaunchAndAssertTheSameUserReaches("Comic");
    }

    // The app restarts and user-1 logs in again, with no new user made on the server.
    private static void RelaunchAndAssertTheSameUserReaches(string scene)
    {
        RestartTheApp();
        LogIn();

        GameServer.GameServerStandIn server = GameServer.GameServerStandIn.Instance;
        // The ^1 index picks the last element, so only the newest request is checked for the
        // stored user-1.
        Assert.Equal("user-1", server.Requests[^1].Params.GetUtfString("usrId"));
        Assert.False(server.Users.ContainsKey("user-2"));
        Assert.Equal(scene, Scene());
    }

    [Fact]
    public void LeavingAComicMidwayShowsItAgainNextTime()
    {
        // The flag is set to false before each lifecycle event, so each assertion shows whether
        // that event wrote true back.
        EnterScene("Comic3");
        Add<ComicMain>("ComicMain");
        Frames();
        PlayerPrefs.SetString("comic3FirstTime", "false");
        // Pausing resets the flag, as losing focus and quitting do below, so a comic left midway
        // is shown again.
        EngineHost.ApplicationPause(true);
        Assert.Equal("true", PlayerPrefs.GetString("comic3FirstTime"));

        PlayerPrefs.SetString("comic3FirstTime", "false");
        // Resuming and then regaining focus leave the flag as it was.
        EngineHost.ApplicationPause(false);
        EngineHost.ApplicationFocus(true);
        Assert.Equal("false", PlayerPrefs.GetString("comic3FirstTime"));
        EngineHost.ApplicationFocus(false);
        Assert.Equal("true", PlayerPrefs.GetString("comic3FirstTime"));

        PlayerPrefs.SetString("comic3FirstTime", "false");
        EngineHost.ApplicationQuit();
        Assert.Equal("true", PlayerPrefs.GetString("comic3FirstTime"));
        // Quitting from Comic3 must not create the first comic's flag.
        Assert.False(PlayerPrefs.HasKey("comicFirstTime"));
    }

    [Fact]
    public void DetectSwipeReadsMouseAndTouchSwipes()
    {
        ComicMain comic = Add<ComicMain>("ComicMain");
        // With a 50 px threshold the mouse moves by (-200, 10), mostly horizontal, so it reads
        // Left. The first touch moves by (20, 300) and reads Up. The second touch moves only 30 px
        // and reads None.
        comic.minSwipeLength = 50;

        // Mouse: press, then release 200 px to the left.
        EngineHost.SetMouse(new Vector2(600, 300), true);
        comic.DetectSwipe();
        Frames();
        EngineHost.SetMouse(new Vector2(400, 310), false);
        comic.DetectSwipe();
        // swipeDirection is static, so it is read from the class rather than from the instance.
        Assert.Equal(ComicSwipe.Left, ComicMain.swipeDirection);
        // One more frame with the button still up makes the next DetectSwipe report None, so a
        // swipe is seen only once.
        Frames();
        comic.DetectSwipe();
        Assert.Equal(ComicSwipe.None, ComicMain.swipeDirection);

        // Touch: up, then a drag shorter than minSwipeLength.
        EngineHost.SetTouches(new Touch { position = new Vector2(500, 100), phase = TouchPhase.Began });
        comic.DetectSwipe();
        EngineHost.SetTouches(new Touch { position = new Vector2(520, 400), phase = TouchPhase.Ended });
        comic.DetectSwipe();
        Assert.Equal(ComicSwipe.Up, ComicMain.swipeDirection);
        // A new Began touch resets the start point before the short drag.
        EngineHost.SetTouches(new Touch { position = new Vector2(500, 100), phase = TouchPhase.Began });
        comic.DetectSwipe();
        EngineHost.SetTouches(new Touch { position = new Vector2(500, 130), phase = TouchPhase.Ended });
        comic.DetectSwipe();
        Assert.Equal(ComicSwipe.None, ComicMain.swipeDirection);
    }

    // ---- Draft room ----

    private class DraftRoom
    {
        public GameUI ui;
        /// <summary>
        /// Indexed [row, column] like the board string array passed to MakeDraftRoom.
        /// </summary>
        public MeshRenderer[,] thumbnails;
    }

    /// <summary>The draft room: GameUI with its header, side images and swipe hint, and a 2x3 board.</summary>
    private static DraftRoom MakeDraftRoom(string[,] board)
    {
        DraftRoom room = new DraftRoom { thumbnails = new MeshRenderer[board.GetLength(0), board.GetLength(1)] };
        // The tunnel stays inactive until every row, slot and label exists, so the
        // DraftPlayerDisplay starts on a full board.
        GameObject tunnel = Make("Tunnel", null, false);
        tunnel.AddComponent<DraftPlayerDisplay>();
        for (int row = 0; row < board.GetLength(0); row++)
        {
            GameObject rowObject = Make("Row" + row, tunnel);
            for (int column = 0; column < board.GetLength(1); column++)
            {
                GameObject thumbnail = Make("Player" + column, rowObject);
                room.thumbnails[row, column] = Add<MeshRenderer>("playerImage", thumbnail);
                // Each slot's position label holds the board's string, and drafting a player greys
                // every slot with that position.
                Add<TextMesh>("playerPosition", thumbnail).text = board[row, column];
            }
        }
        tunnel.SetActive(true);

        GameObject ui = Make("GameUI", null, false);
        room.ui = ui.AddComponent<GameUI>();
        // Only the shader's name is set, and the test later compares thumbnail shaders by that
        // name.
        room.ui.greyScaleShader = new Shader { name = "GreyScale" };
        room.ui.roomName = Add<Text>("RoomName", ui);
        room.ui.roomID = Add<Text>("RoomID", ui);
        room.ui.QBSideImage = Add<Image>("QB", ui);
        room.ui.RBSideImage = Add<Image>("RB", ui);
        room.ui.WRSideImage = Add<Image>("WR", ui);
        room.ui.TESideImage = Add<Image>("TE", ui);
        room.ui.KSideImage = Add<Image>("K", ui);
        // The hint screen starts inactive; SwipeInfo(1) is what turns it on.
        room.ui.SwipeInfoScreen = Make("SwipeInfo", ui, false);
        room.ui.SwipeAnim = Add<Animator>("SwipeAnim", ui);
        ui.SetActive(true);
        return room;
    }

    [Fact]
    public void DraftedPlayerFillsTheSideImageAndGreysThatPositionOnTheBoard()
    {
        // The room's name and id are stored before login and shown as text once the room starts,
        // so the int 42 appears as "42".
        PlayerPrefs.SetString("currentDraftRoomName", "Sunday League");
        PlayerPrefs.SetInt("currentDraftRoomId", 42);
        LogIn();
        DraftRoom room = MakeDraftRoom(new[,] { { "QB", "RB", "QB" }, { "WR", "QB", "K" } });
        Frames();
        Assert.Equal("Sunday League", room.ui.roomName.text);
        Assert.Equal("42", room.ui.roomID.text);

        // The server pushes the drafted player and returns 1, and the frames that follow let the
        // push reach the room.
        Assert.Equal(1, GameServerStandIn.Instance.PushDraftPlayer("p101"));
        Frames();

        Assert.Equal("Images/1101", room.ui.QBSideImage.sprite.name);
        Assert.Null(room.ui.RBSideImage.sprite);
        // A multidimensional array enumerates row-major, so the board gives QB, RB, QB, WR, QB, K,
        // and the drafted QB greys positions 0, 2 and 4. A renderer with no shader reads as "-".
        string[] grey = room.thumbnails.Cast<MeshRenderer>().Select(r => r.material.shader?.name ?? "-").ToArray();
        Assert.Equal(new[] { "GreyScale", "-", "GreyScale", "-", "GreyScale", "-" }, grey);
    }

    [Fact]
    public void SwipeHintShowsOnceThenOnlySlidesDown()
    {
        DraftRoom room = MakeDraftRoom(new[,] { { "QB" } });
        Frames();
        // An argument of 0 does not show the hint. The first call with 1 shows the screen without
        // animation, and the second plays SlideDownInfo.
        room.ui.SwipeInfo(0);
        Assert.False(room.ui.SwipeInfoScreen.activeSelf);
        room.ui.SwipeInfo(1);
        Assert.True(room.ui.SwipeInfoScreen.activeSelf);
        Assert.Null(EngineHost.AnimatorPlaying(room.ui.SwipeAnim));
        room.ui.SwipeInfo(1);
        Assert.Equal("SlideDownInfo", EngineHost.AnimatorPlaying(room.ui.SwipeAnim));

        // The next draft room on this device: the flag is kept, the hint is not shown again.
        SceneManager.LoadScene("DraftRoom");
        Frames();
        room = MakeDraftRoom(new[,] { { "QB" } });
        Frames();
        room.ui.SwipeInfo(1);
        Assert.False(room.ui.SwipeInfoScreen.activeSelf);
        Assert.Equal("SlideDownInfo", EngineHost.AnimatorPlaying(room.ui.SwipeAnim));
    }

    // ---- Draft once a week ----

    [Fact]
    public void DraftButtonOpensTheDraftOnlyWhenNoTeamWasDraftedThisWeek()
    {
        // A numTeamsPrefs of 1 means a team was drafted this week: the button shows the warning,
        // keeps the stadium scene, and clears the text between 2.9 and 3.1 seconds later.
        EnterScene("Stadium v4");
        DraftSceneSwitch draftSwitch = Add<DraftSceneSwitch>("DraftButton");
        draftSwitch.redWarningText = Add<Text>("RedWarning");
        // The listener is wired by hand on the DraftButton object itself, rather than through
        // ButtonFor.
        GameObject button = draftSwitch.gameObject.AddComponent<Button>().gameObject;
        button.GetComponent<Button>().onClick.AddListener(draftSwitch.DraftScene_ButtonPressed);

        PlayerPrefs.SetInt("numTeamsPrefs", 1);
        EngineHost.Click(button);
        Assert.Equal("  You already drafted a team this week!", draftSwitch.redWarningText.text);
        EngineHost.Run(2.9f);
        Assert.NotEmpty(draftSwitch.redWarningText.text);
        EngineHost.Run(0.2f);
        Assert.Equal(string.Empty, draftSwitch.redWarningText.text);
        Assert.Equal("Stadium v4", Scene());

        // With no team, the same button loads DraftReadyUp within 0.2 seconds.
        PlayerPrefs.SetInt("numTeamsPrefs", 0);
        EngineHost.Click(button);
        EngineHost.Run(0.2f);
        Assert.Equal("DraftReadyUp", Scene());
    }

    // Fault: the login reply brought last week's team back, so a week later the draft was refused.
    [Fact]
    public void AWeekAfterDraftingTheDraftOpensAgain()
    {
        GameServerStandIn server = GameServerStandIn.Instance;
        LogIn("seed-user-1");
        // seed-user-1 already has a drafted team, so the first login sets numTeamsPrefs to 1.
        Assert.Equal(1, PlayerPrefs.GetInt("numTeamsPrefs"));
        ConnectionManagerUtility.getSmartFoxConnection().Disconnect();
        // Twenty-two days after season start is 22 × 86,400,000 = 1,900,800,000 ms, which falls in
        // the fourth seven-day week when days 0 to 6 count as week 1.
        server.Clock = () => server.SeasonStartUtcMs + 22L * 24 * 3600 * 1000; // week 4
        LogIn("seed-user-1");

        DraftSceneSwitch draftSwitch = Add<DraftSceneSwitch>("DraftButton");
        draftSwitch.redWarningText = Add<Text>("RedWarning");
        // After the second login the draft button must open DraftReadyUp rather than show the
        // warning.
        EngineHost.Click(ButtonFor("Draft", draftSwitch.DraftScene_ButtonPressed));
        EngineHost.Run(0.2f);
        Assert.Equal("DraftReadyUp", Scene());
    }

    // ---- Intro video ----

    [Fact]
    public void IntroVideoPlaysThenTheStadiumLoads()
    {
        EnterScene("VideoScene");
        Add<stadiumVideoClip>("Video");
        Frames();
        // LastMovie records the file name the component asked to play; the stadium then loads once
        // 0.2 seconds have run.
        Assert.Equal("v3.mp4", EngineHost.LastMovie);
        Assert.Equal("VideoScene", Scene());
        EngineHost.Run(0.2f);
        Assert.Equal("Stadium v4", Scene());
    }

    // ---- Buy diamonds ----

    [Fact]
    public void DiamondPacksAddDiamondsOnlyWhenTheStorePays()
    {
        // The wallet starts with 1000 gold and 10 diamonds, and only the diamonds change in this
        // test.
        Wallet wallet = MakeWallet(1000, 10);
        GameObject store = Make("Store", null, false);
        IAPManager iap = store.AddComponent<IAPManager>();
        iap.WalletScript = wallet;
        // The store is activated after WalletScript is set, so the manager starts with its wallet.
        store.SetActive(true);
        GameObject buy80 = ButtonFor("Buy80", iap.Buy80Diamond);
        GameObject buy500 = ButtonFor("Buy500", iap.Buy500Diamond);
        GameObject buy1200 = ButtonFor("Buy1200", iap.Buy1200Diamond);
        Frames();

        // While the store does not pay, all three clicks leave the count at 10.
        EngineHost.Click(buy80);
        EngineHost.Click(buy500);
        EngineHost.Click(buy1200);
        Frames();
        Assert.Equal("10", wallet.mainDiamondCardText.text);

        // Once the store pays, each pack adds its size: 10 + 80 = 90, then 90 + 500 + 1200 = 1790.
        StoreStandIn.AnswerPaid = true;
        EngineHost.Click(buy80);
        Frames();
        Assert.Equal("90", wallet.mainDiamondCardText.text);
        EngineHost.Click(buy500);
        EngineHost.Click(buy1200);
        Frames();
        Assert.Equal("1790", wallet.mainDiamondCardText.text);
    }

    [Fact]
    public void RestorePurchasesAsksTheStoreOnlyOnApplePlatforms()
    {
        GameObject store = Make("Store");
        IAPManager iap = store.AddComponent<IAPManager>();
        GameObject restore = ButtonFor("Restore", iap.RestorePurchases);
        Frames();
        // The restore counter is static, so the test counts from its value at this point.
        int before = StoreStandIn.RestoreRequests;

        // The default platform is not Apple, so this click sends nothing. IPhonePlayer and
        // OSXPlayer each send one request, giving before + 2.
        EngineHost.Click(restore);
        Assert.Equal(before, StoreStandIn.RestoreRequests);
        EngineHost.SetPlatform(RuntimePlatform.IPhonePlayer);
        EngineHost.Click(restore);
        EngineHost.SetPlatform(RuntimePlatform.OSXPlayer);
        EngineHost.Click(restore);
        Assert.Equal(before + 2, StoreStandIn.RestoreRequests);
    }

    // ---- Easter eggs ----

    [Fact]
    public void SeventhQuickCardTapAddsTenThousandGold()
    {
        Wallet wallet = MakeWallet(1000, 10);
        GameObject go = Make("EasterEgg", null, false);
        EasterEgg egg = go.AddComponent<EasterEgg>();
        egg.WalletScript = wallet;
        go.SetActive(true);
        // Each tap on the gold card icon calls cardTap.
        GameObject card = ButtonFor("GoldCardIcon", egg.cardTap);
        Frames();

        // Six quick taps add nothing, and the seventh adds 10000, giving 1000 + 10000 = 11000.
        for (int i = 0; i < 6; i++) EngineHost.Click(card);
        Frames();
        Assert.Equal("1000", wallet.mainGoldCardText.text);
        EngineHost.Click(card);
        Frames();
        Assert.Equal("11000", wallet.mainGoldCardText.text);

        // Slow taps: the count starts over five seconds after the first tap.
        EngineHost.Run(5f);
        // Eight taps split by a five-second wait never make seven inside one window, so gold stays
        // at 11000.
        for (int i = 0; i < 4; i++) EngineHost.Click(card);
        EngineHost.Run(5f);
        for (int i = 0; i < 4; i++) EngineHost.Click(card);
        Frames();
        Assert.Equal("11000", wallet.mainGoldCardText.text);
    }

    [Fact]
    public void TenthQuickResetTapClearsPrefsDisconnectsAndReconnects()
    {
        LogIn("seed-user-1");
        // The connection is taken before the taps, so the same object is checked after the reset.
        SmartFox sfs = ConnectionManagerUtility.getSmartFoxConnection();
        EasterEgg egg = Add<EasterEgg>("EasterEgg");
        GameObject logo = ButtonFor("Logo", egg.ResetPrefsTap);
        Frames();

        // Nine quick taps leave the connection and scene unchanged; the tenth deletes
        // commId_prefs, disconnects and loads ConnectScene.
        for (int i = 0; i < 9; i++) EngineHost.Click(logo);
        Frames();
        Assert.True(sfs.IsConnected);
        Assert.Equal("Stadium v4", Scene());

        EngineHost.Click(logo);
        Frames();
        Assert.False(PlayerPrefs.HasKey("commId_prefs"));
        Assert.False(sfs.IsConnected);
        Assert.Equal("ConnectScene", Scene());
    }
}
