using GameServer;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>Start and connection: login, lost connections, backups, reply routing and prefs.</summary>
public class StartTests : GameTest
{
    /// <summary>
    /// Set by RunConnectScene so tests can still read the loading bar and step texts after the game
    /// has moved to another scene.
    /// </summary>
    private ConnectionLoadingScript loader;

    /// <summary>Runs ConnectScene as the start does and tells the scene the game went on to.</summary>
    private string RunConnectScene(string host = "127.0.0.1")
    {
        // No commId is passed, so prefs the test seeded beforehand decide whether this is a new or
        // a returning user.
        loader = LogIn(host: host);
        return SceneManager.GetActiveScene().name;
    }

    /// <summary>
    /// The base constructor resets this shared instance, so Requests holds only the current test's
    /// calls.
    /// </summary>
    private static GameServerStandIn Server { get { return GameServerStandIn.Instance; } }

    [Fact]
    public void NewUserConnectsLogsInLoadsProfileAndReachesComic()
    {
        Assert.Equal("Comic", RunConnectScene());

        Assert.Equal(1f, loader.LoadingBar.fillAmount);
        Assert.EndsWith("step 15 step 16", loader.StepList.text);
        Assert.Equal(5000, PlayerPrefs.GetInt("currentGoldCardPrefs"));
        Assert.Equal(1, PlayerPrefs.GetInt("stadiumSlideLevel"));
        StadiumLevel level = GameObject.Find("StadiumLevel").GetComponent<StadiumLevel>();
        Assert.Equal(40000, level.maxGoldCards);
        Assert.Equal(2, level.nextLevel);
        // A new user's only request asks the server for a commId.
        Assert.Equal(new[] { "requestUserCommId" }, Server.Requests.ConvertAll(r => r.Cmd));
    }

    [Fact]
    public void AServerThatIsNotThisMachineIsNeverReached()
    {
        // With a host other than this machine, no named scene is reached, the bar stops at a
        // quarter, and nothing is sent or stored.
        Assert.Equal("", RunConnectScene("stadium.invalid"));

        Assert.Equal(0.25f, loader.LoadingBar.fillAmount);
        Assert.Empty(Server.Requests);
        Assert.Equal("None", PlayerPrefs.GetString("commId_prefs", "None"));
    }

    [Theory]
    [InlineData("true", "true", "Comic2")]
    [InlineData("false", "true", "Comic3")]
    [InlineData("false", "false", "Stadium v4")]
    public void AReturningUserIsRoutedByTheComicFlagsAndGetsTheirTeam(string comic2, string comic3, string scene)
    {
        // Seeds a returning user who has seen the first comic; the other two flags pick the scene:
        // comic2 true gives Comic2, only comic3 true gives Comic3, neither gives Stadium v4.
        PlayerPrefs.SetString("commId_prefs", "seed-user-1");
        PlayerPrefs.SetString("comicFirstTime", "false");
        PlayerPrefs.SetString("comic2FirstTime", comic2);
        PlayerPrefs.SetString("comic3FirstTime", comic3);

        Assert.Equal(scene, RunConnectScene());

        Assert.Equal(32000, PlayerPrefs.GetInt("currentGoldCardPrefs"));
        Assert.Equal("team-1001", PlayerPrefs.GetString("teamIdPrefs"));
        Assert.Equal(5, PlayerPrefs.GetInt("numPlayers"));
        Assert.False(string.IsNullOrEmpty(PlayerPrefs.GetString("player0NamePrefs")));
        // The first request carries the stored commId as usrId.
        Assert.Equal("seed-user-1", Server.Requests[0].Params.GetUtfString("usrId"));
    }

    [Fact]
    public void ANewWeekClearsLastWeeksPlayerAndZonePrefs()
    {
        PlayerPrefs.SetString("commId_prefs", "seed-user-1");
        PlayerPrefs.SetString("comicFirstTime", "false");
        // The stored last-login week is 1, and the clock is moved to 9 days (777,600,000 ms) after
        // season start, a later week, so login must run the new-week clearing.
        Server.GetUser("seed-user-1").LastLoginWeek = 1;
        Server.Clock = () => Server.SeasonStartUtcMs + 9L * 24 * 3600 * 1000;
        PlayerPrefs.SetFloat("player4Energy", 12f);
        PlayerPrefs.SetFloat("zone7atime", 3f);

        RunConnectScene();

        Assert.False(PlayerPrefs.HasKey("player4Energy"));
        Assert.False(PlayerPrefs.HasKey("zone7atime"));
    }

    [Fact]
    public void TheUsersCommIdFromTheServerIsKept()
    {
        RunConnectScene();

        Assert.Equal("user-1", PlayerPrefs.GetString("commId_prefs"));
        Assert.True(Server.Users.ContainsKey("user-1"));
        Assert.Contains("-commid: user-1-", loader.Step2List.text);
    }

    [Fact]
    public void ALostConnectionIsRebuiltThroughConnectScene()
    {
        RunConnectScene();
        // Kept so the test can check that a fresh connection object replaces it.
        SmartFox before = ConnectionManagerUtility.getSmartFoxConnection();
        Add<ConectionChecker>("Checker");
        Frames(2);

        // Dropping the user's connection makes the checker load ConnectScene, which builds a new
        // connection.
        Server.DropConnection("user-1");
        Frames(2);

        Assert.Equal("ConnectScene", SceneManager.GetActiveScene().name);
        Assert.NotSame(before, ConnectionManagerUtility.getSmartFoxConnection());
    }

    [Fact]
    public void NoConnectionAtStartGoesStraightToConnectScene()
    {
        // With no login, the checker finds no connection within two frames.
        Add<ConectionChecker>("Checker");
        Frames(2);

        Assert.Equal("ConnectScene", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void LeavingTheGameSavesAndBacksUp()
    {
        RunConnectScene();
        Add<Disconnector>("Disconnector");
        Frames(1);
        PlayerPrefs.SetInt("currentGoldCardPrefs", 4321);

        // Gaining focus and resuming send no backup.
        EngineHost.ApplicationFocus(true);
        EngineHost.ApplicationPause(false);
        Assert.DoesNotContain(Server.Requests, r => r.Cmd == "backupProfileData");

        // Pausing and losing focus each send one backup, hence two, and the gold set after login
        // reaches the server.
        EngineHost.ApplicationPause(true);
        EngineHost.ApplicationFocus(false);
        Assert.Equal(2, Server.Requests.FindAll(r => r.Cmd == "backupProfileData").Count);
        Assert.Equal(4321, Server.GetUser("user-1").GoldCards);

        EngineHost.ApplicationQuit();
        // Quitting leaves the connection closed.
        Assert.False(ConnectionManagerUtility.getSmartFoxConnection().IsConnected);
    }

    [Fact]
    public void GoldAndDiamondsAreBackedUpEvery30SecondsAndShownAtTheNextLogin()
    {
        RunConnectScene();
        PlayerPrefs.SetInt("currentGoldCardPrefs", 777);
        PlayerPrefs.SetInt("currentDiamondCardPrefs", 9);
        Add<BackupProfileData>("Backup");
        // The component backs up on its first frame, so 777 reaches the server at once.
        Frames(1);
        Assert.Equal(777, Server.GetUser("user-1").GoldCards);

        PlayerPrefs.SetInt("currentGoldCardPrefs", 778);
        // After 29 one-second steps no backup has run, so the server still has 777; two more
        // seconds pass 30 and 778 arrives.
        EngineHost.Run(29f, 1f);
        Assert.Equal(777, Server.GetUser("user-1").GoldCards);
        EngineHost.Run(2f, 1f);
        Assert.Equal(778, Server.GetUser("user-1").GoldCards);

        // Disconnects, zeroes local gold and leaves the scene, so the next login must restore gold
        // and diamonds from the server backup.
        ConnectionManagerUtility.getSmartFoxConnection().Disconnect();
        ConnectionManagerUtility.refreshSFS();
        PlayerPrefs.SetInt("currentGoldCardPrefs", 0);
        PlayerPrefs.SetString("comicFirstTime", "false");
        SceneManager.LoadScene("");
        Frames(1);
        RunConnectScene();
        Assert.Equal(778, PlayerPrefs.GetInt("currentGoldCardPrefs"));
        Assert.Equal(9, PlayerPrefs.GetInt("currentDiamondCardPrefs"));
    }

    [Fact]
    public void RepliesAreRoutedToTheDelegateRegisteredForTheirCommand()
    {
        RunConnectScene();
        ResponseMapper mapper = Add<ResponseMapper>("Mapper");
        Frames(1);
        int rosters = 0, scores = 0;
        // Each counter counts replies for one command.
        mapper.registerDelegate("fantasyRoster", evt => rosters++);
        mapper.registerDelegate("rfscore", evt => scores++);
        SmartFox sfs = ConnectionManagerUtility.getSmartFoxConnection();
        ISFSObject team = new SFSObject();
        team.PutUtfString("fantasyTeamId", "team-1001");

        // Only the first rfscore reply counts; after deleteDelegate the second is ignored, while
        // fantasyRoster still reaches its own delegate.
        sfs.Send(new ExtensionRequest("rfscore", team));
        Frames(2);
        mapper.deleteDelegate("rfscore");
        sfs.Send(new ExtensionRequest("rfscore", team));
        sfs.Send(new ExtensionRequest("fantasyRoster", team));
        Frames(2);

        Assert.Equal(1, scores);
        Assert.Equal(1, rosters);
    }

    [Fact]
    public void PrefsXWrapperIsOneInstanceKeptAcrossScenes()
    {
        PrefsXWrapper prefs = PrefsXWrapper.Instance;
        prefs.SetBool("flag", true);
        // A second copy is added before the scene load; afterwards it compares equal to null while
        // the first instance remains.
        PrefsXWrapper second = Add<PrefsXWrapper>("Scene copy");
        SceneManager.LoadScene("Stadium v4");
        Frames(2);

        Assert.True(prefs != null);
        Assert.Same(prefs, PrefsXWrapper.Instance);
        Assert.True(second == null);
        // SetBool stores true in PlayerPrefs as the int 1.
        Assert.True(PlayerPrefs.GetInt("flag") == 1 && prefs.GetBool("flag"));
    }

    [Fact]
    public void PrefsXFacadeKeepsOneValueAKeyAcrossTypes()
    {
        IPrefsXWrapper prefs = new PrefsXFacade();
        prefs.SetInt("k", 3);
        // The string overwrites the int under the same key, so GetInt returns 0.
        prefs.SetString("k", "three");

        Assert.Equal(0, prefs.GetInt("k"));
        Assert.Equal("three", prefs.GetString("k"));
        prefs.SetInt("b", 2);
        // An int 2 does not read back as a true bool.
        Assert.False(prefs.GetBool("b"));
        // Deleting a key that is not there is expected not to throw.
        prefs.DeleteKey("missing");
        prefs.DeleteKey("k");
        Assert.False(prefs.HasKey("k"));
    }

    [Fact]
    public void NewWeekClearsOnlyTheWeeksKeysOfTheFirstPlayers()
    {
        PrefsXFacade prefs = new PrefsXFacade();
        prefs.SetFloat("player0Energy", 1f);
        prefs.SetString("player1NamePrefs", "A B");
        prefs.SetString("player2NamePrefs", "C D");
        prefs.SetInt("zone12ctime", 4);
        prefs.SetString("fantasyTeams", "t1");
        prefs.SetInt("currentGoldCardPrefs", 50);

        // With 2, keys for players 0 and 1, zone timing and fantasyTeams are removed, while
        // player2 and gold stay, in insertion order.
        new WeeklyPrefs(prefs).newWeek(2);

        Assert.Equal(new[] { "player2NamePrefs", "currentGoldCardPrefs" }, prefs.keyMap.Keys);
    }
}
