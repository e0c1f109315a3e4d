using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Old stadium training: the locker board (PlayerStadiumManager), Dragv2 cards, TrainingManager,
/// TimerMaster, the playerTapInfo panel and playerTapEnergy.
/// </summary>
public class OldStadiumTrainingTests : GameTest
{
    const string Joe = "Joe_Montana_0000000001";      // locker IDs end in 11 characters the panel drops
    const string Ann = "Ann_Rivers_0000000002";

    GameObject root;
    PlayerStadiumManager board;
    TrainingManager training;
    TimerMaster timers;
    readonly GameObject[] cards = new GameObject[6];
    GameObject ui;

    GameObject Ui(string name) { return ui.transform.Find(name).gameObject; }
    playerTapInfo Tap(int n) { return cards[n].GetComponent<playerTapInfo>(); }

    /// <summary>The old stadium scene: camera, board, five locker cards on their hexes, the shared tap panel.</summary>
    void BuildStadium()
    {
        root = Make("OldStadium", null, false);
        GameObject camObj = Make("Main Camera", root);
        camObj.AddComponent<Camera>();
        MasterCamera cam = camObj.AddComponent<MasterCamera>();
        cam.selectedCamera = camObj.GetComponent<Camera>();
        cam.SlideTriggers = Make("SlideTriggers", root);

        training = Make("TrainingManager", root).AddComponent<TrainingManager>();
        timers = Make("TimerMaster", root).AddComponent<TimerMaster>();
        timers.ZoneBCollect = Make("ZoneBCollect", root, false);
        timers.ZoneBNotif = Make("ZoneBNotif", root, false);
        board = Make("PlayerStadiumManager", root).AddComponent<PlayerStadiumManager>();
        board.TimerMasterScript = timers;
        training.TimerMasterScript = timers;
        timers.PlayerStadiumScript = board;
        board.ZonePanel = Make("ZonePanel", root);
        board.stopDragButton = Make("stopDragButton", root);
        board.PanelB = Panel("PlayerPanelBalcLeft");
        board.Panel7a = Panel("PlayerPanel7a");
        board.Panel8a = Panel("PlayerPanel8a");
        board.Panel9a = Panel("PlayerPanel9a");
        board.Panel10a = Panel("PlayerPanel10a");
        GameObject tray = Make("PanelPlayerTray", root);
        tray.AddComponent<BoxCollider2D>();
        tray.AddComponent<HorizontalLayoutGroup>();
        foreach (string zone in new[] { "B", "7a", "8a", "9a", "10a" })
        {
            GameObject world = Make("playerWorld" + zone, root, false);
            world.AddComponent<Image>();
            typeof(PlayerStadiumManager).GetField("playerWorld" + zone).SetValue(board, world);
        }

        // The tap panel all five cards share, one object per panel field.
        ui = Make("PlayerTapUI", root);
        var panelFields = typeof(playerTapInfo).GetFields(BindingFlags.Public | BindingFlags.Instance)
            .Where(f => f.FieldType == typeof(GameObject) || f.FieldType == typeof(Text) || f.FieldType == typeof(Image)).ToList();
        foreach (FieldInfo f in panelFields)
        {
            GameObject go = Make(f.Name, ui, f.FieldType != typeof(GameObject));   // screens and cards start hidden
            if (f.FieldType == typeof(Text)) go.AddComponent<Text>();
            else go.AddComponent<Image>();
        }
        Make("energyText", ui).AddComponent<Text>();
        Make("closeButton", ui).AddComponent<Button>();

        for (int n = 1; n <= 5; n++)
        {
            GameObject hex = Make("worldHex" + n, tray);
            hex.AddComponent<Image>();
            hex.AddComponent<HorizontalLayoutGroup>();
            typeof(PlayerStadiumManager).GetField("worldHex" + n).SetValue(board, hex);

            GameObject card = Make("Player" + n, hex);
            card.AddComponent<BoxCollider2D>();
            card.AddComponent<SpriteRenderer>();
            card.AddComponent<LayoutElement>();
            playerTapEnergy energy = card.AddComponent<playerTapEnergy>();
            energy.energyText = Ui("energyText").GetComponent<Text>();
            playerTapInfo tap = card.AddComponent<playerTapInfo>();
            tap.TrainingManagerScript = training;
            tap.MasterCameraScript = cam;
            tap.PlayerManagerScript = board;
            tap.playerEnergyScript = energy;
            foreach (FieldInfo f in panelFields)
            {
                GameObject go = Ui(f.Name);
                f.SetValue(tap, f.FieldType == typeof(GameObject) ? go : f.FieldType == typeof(Text) ? go.GetComponent<Text>() : (object)go.GetComponent<Image>());
            }
            Dragv2 drag = card.AddComponent<Dragv2>();
            drag.MasterCameraScript = cam;
            drag.PlayerStadiumScript = board;
            drag.LockerPanelTray = tray;
            drag.TrainingManagerScript = training;
            drag.playerTapInfoScripts = tap;
            typeof(PlayerStadiumManager).GetField("player" + n).SetValue(board, card);
            cards[n] = card;
        }

        // Slot 1's card buttons, as the editor wires them.
        Ui("goldcard1").AddComponent<Button>().onClick.AddListener(Tap(1).startTrainTimer1);
        Ui("diamondcard1").AddComponent<Button>().onClick.AddListener(Tap(1).diamond1pressed);
        Ui("greycardGold").AddComponent<Button>().onClick.AddListener(Tap(1).greyCardGoldPressed);
        Ui("closeButton").GetComponent<Button>().onClick.AddListener(Tap(1).closePlayerScreen);

        root.SetActive(true);
    }

    GameObject Panel(string name)
    {
        GameObject panel = Make(name, root);
        panel.AddComponent<BoxCollider2D>();
        panel.AddComponent<HorizontalLayoutGroup>();        // lines up the card dropped on it
        return panel;
    }

    /// <summary>A saved board of the current week: Joe in locker 1 and Ann in locker 2, at the given spots.</summary>
    static void SavedBoard(string joeAt = "PanelPlayerTray", string zone7aInfo = "recepTrain1")
    {
        PlayerPrefs.SetString("newWeekPrefs", "false");
        PlayerPrefs.SetString("locker1NamePrefs", Joe);
        PlayerPrefs.SetString("locker2NamePrefs", Ann);
        PlayerPrefs.SetString("playerLock1NamePrefs", Joe);
        PlayerPrefs.SetString("playerLock2NamePrefs", Ann);
        PlayerPrefs.SetString("player1LocationPrefs", joeAt);
        PlayerPrefs.SetString("panel7aInfoPrefs", zone7aInfo);
        if (joeAt == "PlayerPanel7a")
        {
            PlayerPrefs.SetString("player7aNamePrefs", Joe);
            PlayerPrefs.SetString("panel7aPlayerPrefs", "full");
        }
        // What ZoneManager.onStadiumReturn sets for a level-1 room in zone 7a.
        ZoneManager.zone7aMilestones = new[] { 0, 20, 60, 120, 240, 480 };
    }

    void DragCard(int n, GameObject onto)
    {
        var at = new Vector2(640, 360);
        EngineHost.SetMouse(at, true);
        Frames(4);                                          // held long enough: dragReady
        EngineHost.SendMessage(cards[n], "OnTriggerStay2D", onto.GetComponent<BoxCollider2D>());
        EngineHost.Drag(cards[n], at, at + new Vector2(0, 150));
    }

    // ---- weekly reset and saved board ----

    [Fact]
    public void BoardResetsForTheWeekSavesAndRestores()
    {
        PlayerPrefs.SetString("locker1NamePrefs", Joe);
        PlayerPrefs.SetFloat("player1RecepValuePrefs", 0.3f);
        BuildStadium();
        EngineHost.Run(2f);

        // A new week: every player back on its locker hex, stats cleared, the layout saved at once.
        Assert.Equal("PanelPlayerTray", PlayerStadiumManager.player1Location);
        Assert.Same(board.worldHex1.transform, cards[1].transform.parent);
        Assert.Equal("Images/" + Joe, board.worldHex1.GetComponent<Image>().overrideSprite.name);
        Assert.Equal(0, TrainingManager.player1RecepValue);
        Assert.Equal("PanelPlayerTray", PlayerPrefs.GetString("player1LocationPrefs"));
        Assert.Equal(Joe, PlayerPrefs.GetString("playerLock1NamePrefs"));
        Assert.False(cards[2].GetComponent<BoxCollider2D>().enabled);   // locker 2 is empty

        // Joe goes to zone 7a; leaving the app saves the board.
        PlayerStadiumManager.player1Location = "PlayerPanel7a";
        PlayerStadiumManager.player7aName = Joe;
        PlayerStadiumManager.panel7aPlayer = "full";
        EngineHost.ApplicationPause(true);
        Assert.Equal("false", PlayerPrefs.GetString("newWeekPrefs"));
        Assert.Equal("PlayerPanel7a", PlayerPrefs.GetString("player1LocationPrefs"));

        // The next load restores him in zone 7a.
        Object.Destroy(root);
        Frames(1);
        PlayerStadiumManager.player1Location = null;
        BuildStadium();
        EngineHost.Run(2f);
        Assert.Equal("PlayerPanel7a", PlayerStadiumManager.player1Location);
        Assert.Same(board.Panel7a.transform, cards[1].transform.parent);
        Assert.True(board.playerWorld7a.activeSelf);
        Assert.Equal("Images/" + Joe, board.playerWorld7a.GetComponent<Image>().overrideSprite.name);
    }

    // Fault: a new week in a fresh process saved its unread, zero drill caps over the saved ones.
    [Fact]
    public void TheWeeklyResetKeepsTheSavedDrillCaps()
    {
        PlayerPrefs.SetString("locker1NamePrefs", Joe);
        PlayerPrefs.SetInt("zone7aMilestoneCapPrefs", 60);
        BuildStadium();
        Frames(1);

        Assert.Equal("PanelPlayerTray", PlayerPrefs.GetString("player1LocationPrefs"));   // the reset's save
        Assert.Equal(60, PlayerPrefs.GetInt("zone7aMilestoneCapPrefs"));
    }

    // ---- dragging cards onto zones ----

    [Fact]
    public void DraggingALockerCardOntoZone7aPlacesHimAndOpensHisPanel()
    {
        SavedBoard();
        PlayerPrefs.SetFloat("zone7aTimePrefs", 100);       // the time the last occupant left in 7a
        BuildStadium();
        EngineHost.Run(2f);

        DragCard(2, board.Panel7a);

        Assert.Equal("PlayerPanel7a", PlayerStadiumManager.player2Location);
        Assert.Equal("full", PlayerStadiumManager.panel7aPlayer);
        Assert.Equal(Ann, PlayerStadiumManager.player7aName);
        Assert.Same(board.Panel7a.transform, cards[2].transform.parent);
        EngineHost.Run(0.7f);
        Assert.False(Ui("playerTapScreen").activeSelf);
        EngineHost.Run(0.2f);
        Assert.True(Ui("playerTapScreen").activeSelf);
        Assert.Equal("Ann Rivers", Ui("PlayerNameText").GetComponent<Text>().text);

        // Ann starts at her own level (0 trained), not at the time the last occupant left.
        EngineHost.Run(1.5f);
        Assert.Equal(0f, TrainingManager.zone7aTime);
        Assert.Equal(0f, TrainingManager.zone7aTime2);
        Assert.Equal(0, TrainingManager.player2RecepValue);
        Assert.Equal(1111, TrainingManager.player2DisplayIndx);
    }

    // Fault: the drop read one flag shared by all cards, so a card resting on the tray made a drop
    // on nothing count as a drop on a panel, and Joe's zone was marked empty under him.
    [Fact]
    public void ADropOnNothingLeavesThePlayerWhereHeWas()
    {
        SavedBoard(joeAt: "PlayerPanel7a");
        BuildStadium();
        EngineHost.Run(2f);
        GameObject tray = board.worldHex1.transform.parent.gameObject;
        EngineHost.SendMessage(cards[2], "OnTriggerStay2D", tray.GetComponent<BoxCollider2D>());   // Ann rests on the tray

        var at = new Vector2(640, 360);
        EngineHost.SetMouse(at, true);
        Frames(4);
        EngineHost.Drag(cards[1], at, at + new Vector2(300, 0));

        Assert.Equal("PlayerPanel7a", PlayerStadiumManager.player1Location);
        Assert.Equal("full", PlayerStadiumManager.panel7aPlayer);
        Assert.Same(board.Panel7a.transform, cards[1].transform.parent);
    }

    // Fault: a drag shorter than the hold kept no return parent, so the card went to the scene root.
    [Fact]
    public void AShortDragPutsTheCardBack()
    {
        SavedBoard();
        BuildStadium();
        EngineHost.Run(2f);

        var at = new Vector2(640, 360);
        EngineHost.Drag(cards[1], at, at + new Vector2(0, 40));

        Assert.Same(board.worldHex1.transform, cards[1].transform.parent);
    }

    [Theory]
    [InlineData("xpTrain1", "player1xpValue")]
    [InlineData("fgTrain1", "player1fgValue")]
    public void AMaxedPlayerPlacedAgainKeepsHisLevel(string room, string stat)
    {
        SavedBoard(zone7aInfo: room);
        PlayerPrefs.SetFloat(stat + "Prefs", 0.5f);
        BuildStadium();
        EngineHost.Run(2f);

        DragCard(1, board.Panel7a);
        EngineHost.Run(1.5f);

        Assert.Equal(0.5, (double)typeof(TrainingManager).GetField(stat).GetValue(null));
    }

    // ---- training stats ----

    [Fact]
    public void TrainingStatsFollowZoneTimeAndAreSaved()
    {
        PlayerStadiumManager.player1Location = "PlayerPanel7a";
        PlayerStadiumManager.panel7aInfo = "xpTrain1";
        PlayerStadiumManager.player2Location = "PanelPlayerTray";
        PlayerPrefs.SetFloat("zone7aTime1Prefs", 30);
        TrainingManager.zone7aEnergyTime = 20;
        playerTapEnergy.player1EnergyCurrent = 100;
        Make("TrainingManager").AddComponent<TrainingManager>();
        EngineHost.Run(1f);

        Assert.Equal(0.3, TrainingManager.player1xpValue);          // 30 minutes: the step from 30 to 60
        Assert.Equal(-0.5, TrainingManager.player1mxpValue);
        Assert.Equal(2111, TrainingManager.player1DisplayIndx);
        Assert.Equal(0, TrainingManager.player2DisplayIndx);
        Assert.Equal(120f, playerTapEnergy.player1EnergyCurrent);   // 20 minutes at 0.25 * 4 a minute
        Assert.Equal(0f, TrainingManager.zone7aEnergyTime);

        EngineHost.ApplicationPause(true);
        Assert.Equal(0.3f, PlayerPrefs.GetFloat("player1xpValuePrefs"));
        Assert.Equal(30f, PlayerPrefs.GetFloat("zone7aTime1Prefs"));
    }

    // ---- zone timers ----

    [Fact]
    public void ZoneTimersRunWhileStartedStopAtTheMilestoneAndKeepTheirFlags()
    {
        PlayerPrefs.SetInt("timerStoped7aPrefs", 0);        // zone 7a was started before the app closed
        ZoneManager.zone7aMilestones = new[] { 0, 20, 60, 120, 240, 480 };
        ZoneManager.zoneBValue = 5.55;
        ZoneManager.zoneBCap = 5000;
        PlayerStadiumManager.panelBPlayer = "full";
        TimerMaster timer = Make("TimerMaster", null, false).AddComponent<TimerMaster>();
        timer.ZoneBCollect = Make("ZoneBCollect", null, false);
        timer.ZoneBNotif = Make("ZoneBNotif", null, false);
        timer.gameObject.SetActive(true);
        Frames(1);
        timer.startzoneBTimer();                             // as ZoneManager.Start does

        EngineHost.Run(60f, 0.5f);
        Assert.InRange(TrainingManager.zone7aTime, 0.95f, 1.0f);     // one minute of training a minute
        Assert.Equal(0f, TrainingManager.zone8aTime);                // 8a was never started
        Assert.Equal(20, PlayerStadiumManager.zone7aMilestoneCap);
        Assert.Equal(500, TimerMaster.zone7aStartGoldCost);
        Assert.True(timer.ZoneBCollect.activeSelf);
        // Six payouts (7 s, then every 10 s) of 5.55, the balcony player's 3 from the second one on.
        Assert.Equal(6 * 5.55 + 5 * 3, ZoneManager.zoneBStored, 6);

        EngineHost.Run(1200f, 0.5f);
        Assert.Equal(20f, TrainingManager.zone7aTime);                // held at the milestone
        Assert.Equal(1, TimerMaster.timerStoped7a);
        Assert.Equal(60, PlayerStadiumManager.zone7aMilestoneCap);   // the next milestone costs more
        Assert.Equal(1500, TimerMaster.zone7aStartGoldCost);

        EngineHost.ApplicationPause(true);
        Assert.Equal(1, PlayerPrefs.GetInt("timerStoped7aPrefs"));
        Assert.Equal(1, PlayerPrefs.GetInt("timerStoped8aPrefs"));
    }

    // Fault: the weekly reset emptied a training zone but left its timer running, so the next
    // player dropped there trained without the gold start.
    [Fact]
    public void AfterTheWeeklyResetAZoneTrainsOnlyFromTheGoldStart()
    {
        PlayerPrefs.SetString("locker1NamePrefs", Joe);
        PlayerPrefs.SetInt("timerStoped7aPrefs", 0);       // zone 7a was training last week
        PlayerStadiumManager.panel7aInfo = "recepTrain1";   // ZoneManager's room in 7a
        ZoneManager.zone7aMilestones = new[] { 0, 20, 60, 120, 240, 480 };
        BuildStadium();
        EngineHost.Run(2f);

        DragCard(1, board.Panel7a);
        EngineHost.Run(600f, 0.5f);
        Assert.Equal("PlayerPanel7a", PlayerStadiumManager.player1Location);
        Assert.Equal(0f, TrainingManager.zone7aTime);
        Assert.Equal(1, PlayerPrefs.GetInt("timerStoped7aPrefs"));
    }

    // ---- the tap panel ----

    [Fact]
    public void TappingALockerPlayerShowsHisRecoveryAndKeepsItCurrent()
    {
        SavedBoard();
        BuildStadium();
        EngineHost.Run(2f);
        playerTapEnergy.player1EnergyCurrent = 300;

        EngineHost.Click(cards[1]);
        Assert.True(Ui("playerLockerScreen").activeSelf);
        Assert.False(Ui("playerTapScreen").activeSelf);
        Assert.Equal("Joe Montana", Ui("LockerPlayerNameText").GetComponent<Text>().text);
        Assert.Equal("300", Ui("energyText").GetComponent<Text>().text);
        EngineHost.Run(0.6f);
        Assert.Equal("3 HOUR & 20 MINS", Ui("LockerTimeRemainText").GetComponent<Text>().text);

        playerTapEnergy.player1EnergyCurrent = 440;
        EngineHost.Run(0.6f);
        Assert.Equal("440", Ui("energyText").GetComponent<Text>().text);
        Assert.Equal("1 HOUR", Ui("LockerTimeRemainText").GetComponent<Text>().text);

        EngineHost.Click(Ui("closeButton"));
        Assert.False(Ui("playerLockerScreen").activeSelf);
        Assert.Equal(0f, playerTapEnergy.recoveryTimeLeft);
        Assert.Equal("", Ui("energyText").GetComponent<Text>().text);
    }

    // Fault: every card's refresh set slot 5's energy flag, so slot 5's panel opened saying
    // "FINISH TRAINING:" before his training was started.
    [Fact]
    public void OtherCardsLeaveSlotFivesTrainingLabel()
    {
        const string Cal = "Cal_Stone_0000000005";
        SavedBoard();
        PlayerPrefs.SetString("locker5NamePrefs", Cal);
        PlayerPrefs.SetString("playerLock5NamePrefs", Cal);
        PlayerPrefs.SetString("player5LocationPrefs", "PlayerPanel7a");
        PlayerPrefs.SetString("player7aNamePrefs", Cal);
        PlayerPrefs.SetString("panel7aPlayerPrefs", "full");
        BuildStadium();
        EngineHost.Run(2f);

        EngineHost.Click(cards[5]);
        EngineHost.Run(0.6f);
        Assert.Equal("START TRAINING:", Ui("FinishText").GetComponent<Text>().text);
        EngineHost.Click(Ui("closeButton"));
        EngineHost.Click(cards[1]);                          // Joe, in the tray
        EngineHost.Run(0.6f);
        EngineHost.Click(Ui("closeButton"));

        EngineHost.Click(cards[5]);
        Assert.Equal("START TRAINING:", Ui("FinishText").GetComponent<Text>().text);
    }

    // ---- gold and diamond cards ----

    [Fact]
    public void GoldCardsStartTrainingAndDiamondsFinishIt()
    {
        SavedBoard(joeAt: "PlayerPanel7a");
        ZoneManager.currentGoldCardQuantity = 1000;
        ZoneManager.currentDiamondCardQuantity = 10;
        BuildStadium();
        EngineHost.Run(2f);

        EngineHost.Click(cards[1]);
        Assert.True(Ui("playerTapScreen").activeSelf);
        Assert.True(Ui("goldcard1").activeSelf);
        Assert.Equal("500", Ui("CardCostText").GetComponent<Text>().text);

        EngineHost.Click(Ui("goldcard1"));
        Assert.Equal(500, ZoneManager.currentGoldCardQuantity);
        Assert.Equal(500, PlayerPrefs.GetInt("currentGoldCardPrefs"));
        EngineHost.Run(60f, 0.1f);
        Assert.InRange(TrainingManager.zone7aTime1, 0.9f, 1.0f);
        Assert.True(Ui("diamondcard1").activeSelf);
        Assert.Equal("3", Ui("CardCostText").GetComponent<Text>().text);   // 19 minutes left / 5

        EngineHost.Click(Ui("diamondcard1"));
        Assert.Equal(7, ZoneManager.currentDiamondCardQuantity);
        EngineHost.Run(6f, 0.1f);
        Assert.Equal(20f, TrainingManager.zone7aTime1);
        Assert.Equal(1, TimerMaster.timerStoped7a);
        Assert.Equal(0.1, TrainingManager.player1RecepValue);
        Assert.True(Ui("goldcard1").activeSelf);
        Assert.Equal("1500", Ui("CardCostText").GetComponent<Text>().text);
    }

    // Fault: slot 2's panel in zone 7a also took the gold path while zone7aTimerOn was false (until
    // drag mode ends), so the gold card stayed and each press charged the start again.
    [Fact]
    public void SlotTwoDroppedInZone7aGoesFromGoldStartToDiamondFinish()
    {
        SavedBoard();
        ZoneManager.currentGoldCardQuantity = 3500;
        BuildStadium();
        Ui("goldcard2").AddComponent<Button>().onClick.AddListener(Tap(2).startTrainTimer2);
        EngineHost.Run(2f);
        DragCard(2, board.Panel7a);
        EngineHost.Run(1f);
        Assert.True(Ui("goldcard2").activeSelf);

        EngineHost.Click(Ui("goldcard2"));
        EngineHost.Run(60f, 0.1f);
        Assert.False(Ui("goldcard2").activeSelf);
        Assert.True(Ui("diamondcard2").activeSelf);
        Assert.Equal(3000, ZoneManager.currentGoldCardQuantity);
    }

    [Fact]
    public void TooFewGoldCardsShowsTheMessageAndSpendsNothing()
    {
        // Level-3 reception room: its card code 1311 once left the gold card up while greyed.
        SavedBoard(joeAt: "PlayerPanel7a", zone7aInfo: "recepTrain3");
        ZoneManager.currentGoldCardQuantity = 100;
        BuildStadium();
        EngineHost.Run(2f);
        EngineHost.Click(cards[1]);
        Assert.True(Ui("greycardGold").activeSelf);

        EngineHost.Click(Ui("greycardGold"));
        EngineHost.Click(Ui("goldcard1"));
        Assert.True(Ui("errorNoCards").activeSelf);
        Assert.Equal("You don't have enough cards to train this player!", Ui("errorText").GetComponent<Text>().text);
        Assert.Equal(100, ZoneManager.currentGoldCardQuantity);
        Assert.Equal(100, PlayerPrefs.GetInt("currentGoldCardPrefs"));
        Assert.Equal(1, TimerMaster.timerStoped7a);

        // The press greys the cards for a moment, and the message goes after two seconds.
        EngineHost.Run(0.6f);
        Assert.True(Ui("greycard").activeSelf);
        Assert.False(Ui("goldcard1").activeSelf);
        EngineHost.Run(2f);
        Assert.False(Ui("errorNoCards").activeSelf);
    }
}
