/*
 * Covers the front-office window, the HUD roster, the saved team list, trophy popups, the daily
 * reward and sample-team generation against the shared server instance. The constructor pins that
 * server's Clock to a field, so tests can move time. Screens are built from bare GameObjects wired
 * in code, usually inactive until every field is set, and driven by clicks, frame steps and timed
 * runs. Assertions read UI and TextMesh text, PlayerPrefs, and the server's user records and
 * request log. TeamsAsked filters that log by command to show which teams were asked for, and in
 * what order.
 */
using System.Linq;
using GameServer;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>Front office, HUD roster, team list, trophies, daily reward, sample team.</summary>
public class FrontOfficeTests : GameTest
{
    /// <summary>
    /// This is 86,400,000 ms, so adding it to now puts the server at the same time on the next day.
    /// </summary>
    private const long DayMs = 24L * 60 * 60 * 1000;
    private readonly GameServerStandIn server = GameServerStandIn.Instance;
    /// <summary>
    /// Holds the time the server reports; tests change it to move the server's clock.
    /// </summary>
    private long now;

    // The front office built by BuildOffice.
    private GameObject players, right, left, noTeam;
    private Text top, week, place, points, trophyMain;

    public FrontOfficeTests()
    {
        now = server.Clock(); // the base's week 3, 10:00 UTC, moved by this class's tests
        // The lambda reads the field on every call, so changing now later changes what the server
        // sees without setting Clock again.
        server.Clock = () => now;
    }

    // Player slots as the office and HUD windows lay them out.
    private static GameObject Slots(string name, GameObject parent, int count = 5)
    {
        // Each slot gets an ImageHex renderer and playerName, playerId and PointsText labels,
        // which SlotText reads back through the child index and those names.
        GameObject slots = Make(name, parent);
        for (int i = 0; i < count; i++)
        {
            GameObject slot = Make("Player" + i, slots);
            Add<MeshRenderer>("ImageHex", slot);
            foreach (string text in new[] { "playerName", "playerId", "PointsText" }) Add<TextMesh>(text, slot);
        }
        return slots;
    }

    private static string SlotText(GameObject slots, int i, string part)
    {
        // If a label is missing, Find returns null and this line throws, rather than an assertion
        // failing.
        return slots.transform.GetChild(i).Find(part).GetComponent<TextMesh>().text;
    }

    /// <summary>
    /// One button can carry several actions; each arrow below moves the team and then refreshes the
    /// top text.
    /// </summary>
    private static Button ButtonFor(GameObject go, params UnityEngine.Events.UnityAction[] actions)
    {
        Button button = go.AddComponent<Button>();
        foreach (var action in actions) button.onClick.AddListener(action);
        return button;
    }

    // The front-office window with its roster, score board and trophy text, wired as in the editor.
    private void BuildOffice()
    {
        // The window stays inactive until all four components and their fields are set.
        GameObject office = Make("FrontOfficeWindows", active: false);
        players = Slots("Players", office);
        right = Make("RightButton", office);
        left = Make("LeftButton", office);
        noTeam = Make("NoDraftedTeam", office, false);
        StadiumOfficeWindow window = office.AddComponent<StadiumOfficeWindow>();
        window.TopTeamText = top = Add<Text>("TopTeamText", office);
        // The window, roster loader and score board all get the same players transform, so names,
        // images and points land in one set of five slots.
        window.players = players.transform;
        window.rightButton = right.transform;
        window.leftButton = left.transform;
        window.StadiumSlice = Make("StadiumSlice", office).transform;
        window.NoDraftedTeam = noTeam.transform;
        window.RendererBar = Make("RendererBar", office, false).transform;
        ButtonFor(right, window.rightButtonPressed, window.topText_Update);
        ButtonFor(left, window.leftButtonPressed, window.topText_Update);

        DisplayRosterLoader roster = office.AddComponent<DisplayRosterLoader>();
        roster.CurrentWeekText = week = Add<Text>("WeekText", office);
        roster.players = players.transform;

        ScoreBoardWindow board = office.AddComponent<ScoreBoardWindow>();
        board.players = players.transform;
        board.CurrentPlaceText = place = Add<Text>("PlaceText", office);
        board.CurrentPlaceTextGrey = Add<Text>("PlaceTextGrey", office);
        board.CurrentTotalPointsText = points = Add<Text>("PointsText", office);
        board.CurrentTotalPointsTextGrey = Add<Text>("PointsTextGrey", office);

        TrophyScreenDisplay trophies = office.AddComponent<TrophyScreenDisplay>();
        trophies.mainText = trophyMain = Add<Text>("TrophyMainText", office);
        trophies.trophyCountText = Add<Text>("TrophyCountText", office);
        trophies.trophyHUDText = Add<Text>("TrophyHUDText", office);
        trophies.TrophyScreen = Make("TrophyScreen", office, false);
        office.SetActive(true);
    }

    // The seed user, given seed-user-2's team too, logs in; the team list saves both.
    private void LogInWithTwoTeams()
    {
        LogIn("seed-user-1");
        // seed-user-2's first team is appended to seed-user-1 on the server before the team list
        // is fetched, so the getter finds two teams.
        server.GetUser("seed-user-1").Teams.Add(server.GetUser("seed-user-2").Teams[0]);
        Add<MyFantasyTeamGetter>("MyFantasyTeamGetter");
        Frames(2);
    }

    private string[] TeamsAsked(string cmd)
    {
        // The array is in request-log order, so it shows which team was asked each time.
        return server.Requests.Where(r => r.Cmd == cmd).Select(r => r.Params.GetUtfString("fantasyTeamId")).ToArray();
    }

    [Fact]
    public void FrontOfficeShowsEachTeamsRosterAndScoresAsTheArrowsTurn()
    {
        // The first team is shown at once, but its points, place and trophy text arrive only after
        // 1.2 seconds.
        LogInWithTwoTeams();
        BuildOffice();
        Frames(3);
        Assert.Equal("(TEAM 1/2)", top.text);
        Assert.Equal("Week 3", week.text);
        Assert.Equal("A. Marsh", SlotText(players, 0, "playerName"));
        Assert.Equal("p101", SlotText(players, 0, "playerId"));
        Assert.Equal("Images/1101", ((Object)EngineHost.MaterialProperty(players.transform.GetChild(0).Find("ImageHex").GetComponent<MeshRenderer>().material, "_MainTex")).name);

        EngineHost.Run(1.2f);
        Assert.Equal("24.6 pts", SlotText(players, 0, "PointsText"));
        Assert.Equal("1st Place", place.text);
        Assert.Equal("81.1 Points", points.text);
        Assert.Equal("You finished 1st in your Week 3 contests.", trophyMain.text);

        // Turning right shows team 2, whose third slot, place and total come from its own scores.
        EngineHost.Click(right);
        Frames(2);
        Assert.Equal("(TEAM 2/2)", top.text);
        Assert.Equal("C. Hale", SlotText(players, 0, "playerName"));
        Assert.Equal("21.8 pts", SlotText(players, 2, "PointsText"));
        Assert.Equal("2nd Place", place.text);
        Assert.Equal("68.9 Points", points.text);

        // During the 10.5-second wait the shown team 2 is asked for scores again, so the log holds
        // team-1001, team-1002, team-1002 and team 1 is not refreshed.
        EngineHost.Run(10.5f);
        Assert.Equal(new[] { "team-1001", "team-1002", "team-1002" }, TeamsAsked("rfscore"));
    }

    // Fault: Start raised currentTeam after showing team 1.
    [Fact]
    public void ArrowsWrapOverTheSavedTeamsOnly()
    {
        LogInWithTwoTeams();
        BuildOffice();
        Frames(2);
        // With two teams the index wraps: right goes from 1 to 2, right again back to 1, and left
        // back to 2.
        EngineHost.Click(right);
        Assert.Equal("(TEAM 2/2)", top.text);
        EngineHost.Click(right);
        Assert.Equal("(TEAM 1/2)", top.text);
        EngineHost.Click(left);
        Assert.Equal("(TEAM 2/2)", top.text);
        // The first roster request comes before any click, and each click then asks for the team
        // it lands on, giving four requests.
        Assert.Equal(new[] { "team-1001", "team-1002", "team-1001", "team-1002" }, TeamsAsked("fantasyRoster"));
    }

    [Fact]
    public void WithNoSavedTeamTheOfficeShowsTheNoDraftScreen()
    {
        // No login happens here, so there is no saved team list.
        BuildOffice();
        Frames(2);
        // With no team the header reads 0 of 1, the no-draft screen shows, the slots and arrows
        // are hidden, and no request is sent.
        Assert.Equal("(TEAM 0/1)", top.text);
        Assert.True(noTeam.activeSelf);
        Assert.False(players.activeSelf || right.activeSelf || left.activeSelf);
        Assert.Empty(server.Requests);
    }

    [Fact]
    public void HudFillsTheDraftedRosterAndOpensTheOfficeOnce()
    {
        LogIn("seed-user-1");
        // The drafted team id and the completed-draft flag make the HUD open the office windows
        // and fill Team1's slots.
        PlayerPrefs.SetString("lastDraftedTeamId", "team-1001");
        PlayerPrefs.SetInt("showCompletedDraft", 1);
        GameObject hud = Make("HUD");
        GameObject windows = Make("FrontOfficeWindows", hud, false);
        GameObject team1 = Make("Team1", windows);
        Text weekText = Add<Text>("WeekText", team1);
        GameObject slots = Slots("Players", team1);
        Add<StadiumHUDManager>("StadiumHUDManager");
        Frames(3);
        Assert.True(windows.activeSelf);
        Assert.Equal("Week 3", weekText.text);
        Assert.Equal("S. Daley", SlotText(slots, 4, "playerName"));

        // After the windows are closed by hand, ten more frames must not reopen them.
        windows.SetActive(false);
        Frames(10);
        Assert.False(windows.activeSelf);
    }

    [Theory]
    [InlineData(1, 1, true)]
    [InlineData(1, 0, false)]
    [InlineData(0, 1, false)]
    public void OfficeOpensAfterADraftOnlyOnceBuilt(int draftDone, int officeBuilt, bool opens)
    {
        // The windows open only when both flags are set. Opening resets showCompletedDraft to 0;
        // otherwise the flag keeps the value given.
        PlayerPrefs.SetInt("showCompletedDraft", draftDone);
        PlayerPrefs.SetInt("frontOfficeBuiltPrefs", officeBuilt);
        GameObject windows = Make("FrontOfficeWindows", Make("HUD"), false);
        Add<ShowFrontOfficeWindow>("ShowFrontOfficeWindow");
        Frames(2);
        Assert.Equal(opens, windows.activeSelf);
        Assert.Equal(opens ? 0 : draftDone, PlayerPrefs.GetInt("showCompletedDraft", 0));
    }

    [Fact]
    public void TeamListFromTheServerIsSaved()
    {
        LogInWithTwoTeams();
        // The team ids are saved in server order, joined by commas.
        Assert.Equal("team-1001,team-1002", PlayerPrefs.GetString("fantasyTeams"));
    }

    [Fact]
    public void TrophyPopupShowsTheChangeAndCollectUpdatesTheHud()
    {
        // The stored count is 120 before login. The popup shows the change of 20, and Collect
        // moves the HUD from 120 to 140.
        PlayerPrefs.SetInt("trophyCount", 120);
        LogIn("seed-user-1");
        GameObject root = Make("TrophyRoot", active: false);
        TrophyScreenDisplay display = root.AddComponent<TrophyScreenDisplay>();
        display.TrophyScreen = Make("TrophyScreen", root, false);
        display.trophyCountText = Add<Text>("TrophyCountText", display.TrophyScreen);
        display.mainText = Add<Text>("MainText", display.TrophyScreen);
        display.trophyHUDText = Add<Text>("TrophyHUDText", root);
        GameObject collect = Make("CollectButton", display.TrophyScreen);
        ButtonFor(collect, display.CollectButtonTrigger);
        // Activating the root runs the display's start-up, which already shows the popup before
        // any frame is stepped.
        root.SetActive(true);
        Assert.True(display.TrophyScreen.activeSelf);
        Assert.Equal("20", display.trophyCountText.text);
        Assert.Equal("120", display.trophyHUDText.text);

        EngineHost.Click(collect);
        Assert.Equal("140", display.trophyHUDText.text);
    }

    [Theory]
    [InlineData(0, 140, false)]
    [InlineData(140, 140, false)]
    [InlineData(150, 140, true)]
    public void TrophyPopupOnlyForAChangeSinceAnEarlierCount(int previous, int current, bool shown)
    {
        // A previous count of 0, or an equal count, shows nothing; 150 then 140 shows 140 - 150 =
        // -10.
        PlayerPrefs.SetInt("previousTrophyCount", previous);
        PlayerPrefs.SetInt("trophyCount", current);
        GameObject root = Make("TrophyRoot", active: false);
        TrophyScreenDisplay display = root.AddComponent<TrophyScreenDisplay>();
        display.TrophyScreen = Make("TrophyScreen", root, false);
        display.trophyCountText = Add<Text>("TrophyCountText", root);
        display.trophyHUDText = Add<Text>("TrophyHUDText", root);
        root.SetActive(true);
        Assert.Equal(shown, display.TrophyScreen.activeSelf);
        Assert.Equal(shown ? "-10" : "", display.trophyCountText.text);
    }

    private Button DailyRewardButton()
    {
        DailyRewardClaimer claimer = Add<DailyRewardClaimer>("DailyRewardClaimer");
        // The claim button is a separate object whose click calls ClaimRewards.
        return ButtonFor(Make("ClaimButton"), claimer.ClaimRewards);
    }

    [Fact]
    public void DailyRewardAddsItsGold()
    {
        LogIn("seed-user-1");
        // The login sets dRewardAvailable to 1 for seed-user-1.
        Assert.Equal(1, PlayerPrefs.GetInt("dRewardAvailable"));
        Button claim = DailyRewardButton();
        Frames(1);
        EngineHost.Click(claim.gameObject);
        Frames(2);
        // The claim must update the prefs, ZoneManager's static count and the user's server
        // record, each to 33000, and drop the flag to 0.
        Assert.Equal(33000, PlayerPrefs.GetInt("currentGoldCardPrefs"));
        Assert.Equal(33000, ZoneManager.currentGoldCardQuantity);
        Assert.Equal(0, PlayerPrefs.GetInt("dRewardAvailable"));
        Assert.Equal(33000, server.GetUser("seed-user-1").GoldCards);
    }

    // A harmless mistake: a second claim the same day is refused and adds nothing; the next day
    // the server says the reward is back and it can be claimed again.
    [Fact]
    public void SecondDailyClaimTheSameDayAddsNothing()
    {
        LogIn("seed-user-1");
        Button claim = DailyRewardButton();
        Frames(1);
        EngineHost.Click(claim.gameObject);
        Frames(2);
        // A second click on the same day leaves both counts at 33000.
        EngineHost.Click(claim.gameObject);
        Frames(2);
        Assert.Equal(33000, PlayerPrefs.GetInt("currentGoldCardPrefs"));
        Assert.Equal(33000, server.GetUser("seed-user-1").GoldCards);

        // Moving now one day ahead and notifying brings the flag back to 1, and the next claim
        // adds 1000, giving 34000.
        now += DayMs;
        Assert.Equal(1, server.NotifyDailyRewardsAvailable());
        Frames(2);
        Assert.Equal(1, PlayerPrefs.GetInt("dRewardAvailable"));
        EngineHost.Click(claim.gameObject);
        Frames(2);
        Assert.Equal(34000, PlayerPrefs.GetInt("currentGoldCardPrefs"));
    }

    // Fault: the team-list getter and the draft screen removed every listener on the shared
    // connection when destroyed, so the screens still open got no more replies.
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void LeavingAScreenKeepsTheOtherScreensReplies(bool draftScreen)
    {
        LogIn("seed-user-1");
        Button claim = DailyRewardButton();
        GameObject leaving = Make("LeavingScreen");
        // The leaving screen is either a draft GameUI or a team-list getter, and both use the same
        // connection as the reward claimer.
        if (draftScreen)
        {
            GameUI ui = leaving.AddComponent<GameUI>();
            ui.roomName = Add<Text>("RoomName", leaving);
            ui.roomID = Add<Text>("RoomId", leaving);
        }
        else leaving.AddComponent<MyFantasyTeamGetter>();
        Frames(2);
        // Object.Destroy takes effect at the end of the frame, so one frame is stepped before the
        // click.
        Object.Destroy(leaving);
        Frames(1);
        EngineHost.Click(claim.gameObject);
        Frames(2);
        // The reward must still reach the claimer after the other screen is gone.
        Assert.Equal(33000, PlayerPrefs.GetInt("currentGoldCardPrefs"));
    }

    // Fault: the HUD, roster, score board and daily-reward screens kept their listeners after their
    // scene went, so on the next visit the destroyed ones took the replies too.
    [Fact]
    public void ScreensOfAnEarlierVisitTakeNoMoreReplies()
    {
        LogIn("seed-user-1");
        PlayerPrefs.SetString("lastDraftedTeamId", "team-1001");
        Button claim = null;
        // Each visit reloads StadiumScene and builds the HUD, office and claimer again, so the
        // second visit's objects replace the first's.
        for (int visit = 0; visit < 2; visit++)
        {
            SceneManager.LoadScene("StadiumScene");
            Frames(1);
            GameObject team1 = Make("Team1", Make("FrontOfficeWindows", Make("HUD"), false));
            Add<Text>("WeekText", team1);
            Slots("Players", team1);
            Add<StadiumHUDManager>("StadiumHUDManager");
            BuildOffice();
            claim = DailyRewardButton();
            Frames(3);
        }
        // The place text belongs to the second visit's board, and 33000 is one reward, so a single
        // credit is expected.
        EngineHost.Run(1.2f);
        Assert.Equal("1st Place", place.text);
        EngineHost.Click(claim.gameObject);
        Frames(2);
        Assert.Equal(33000, PlayerPrefs.GetInt("currentGoldCardPrefs"));
    }

    // The generate button's press, then a new login of the same user.
    private static void GenerateATeamAndLogInAgain(string commId)
    {
        // GenerateData is reached through a button click. The connection is then closed and the
        // same commId logs in again.
        GenerateTeamData generator = Add<GenerateTeamData>("GenerateTeamData");
        Button generate = ButtonFor(Make("GenerateButton"), generator.GenerateData);
        Frames(1);
        EngineHost.Click(generate.gameObject);
        ConnectionManagerUtility.getSmartFoxConnection().Disconnect();
        LogIn(commId);
    }

    [Fact]
    public void SampleTeamIsTheUsersAtTheNextLogIn()
    {
        // LogIn(null) has no stored user, so the server makes user-1 and it is saved as
        // commId_prefs before any team list exists.
        LogIn(null);
        string commId = PlayerPrefs.GetString("commId_prefs");
        Assert.Equal("user-1", commId);
        Assert.False(PlayerPrefs.HasKey("fantasyTeams"));
        GenerateATeamAndLogInAgain(commId);
        Assert.Equal("user-1", PlayerPrefs.GetString("commId_prefs"));
        // After the next login the generated team-2001 is the user's only saved team, and its
        // first player's name is stored.
        Assert.Equal("team-2001", PlayerPrefs.GetString("fantasyTeams"));
        Assert.Equal("Alden Marsh", PlayerPrefs.GetString("player0NamePrefs"));
    }

    // Fault: a sample team made in the week of the user's team came back as a second team at login,
    // and its players replaced the first team's.
    [Fact]
    public void ASecondTeamThisWeekLeavesTheFirstAtLogIn()
    {
        // seed-user-1 already has this week's team, so the generated team must not count as a
        // second team or replace the first team's third player.
        LogIn("seed-user-1");
        GenerateATeamAndLogInAgain("seed-user-1");
        Assert.Equal(1, PlayerPrefs.GetInt("numTeamsPrefs"));
        Assert.Equal("Jasper Nkemelu", PlayerPrefs.GetString("player2NamePrefs"));
    }
}
