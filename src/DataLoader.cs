/*
 * Keeps one DataLoader component, reachable through the static instance, and uses it to copy a
 * server profile object into PlayerPrefs. Create returns the existing instance when called without
 * data. Otherwise it destroys the old loader's GameObject and builds a new one, by default kept
 * across scene loads. loadFromSFSObject writes the user fields first, then numbers every player
 * across all fantasy teams into player0, player1 and so on. trackerMap starts empty on each new
 * loader.
 */
using UnityEngine;
using Sfs2X.Entities.Data;
using System.Collections.Generic;
using System;

public class DataLoader : MonoBehaviour {
    /// <summary>
    /// Assigned only at the end of Create, after any loading has finished.
    /// </summary>
    public static DataLoader instance;

    public long loginTime {
        get;
        private set;
    }

    private Timer timer;
    public Dictionary<string, Dictionary<string, TrainingTracker>> trackerMap;

    public static DataLoader Create(
        ISFSObject data = null,
        GameObject gameObject = null,
        bool persist = true,
        ICoroutineFunctions coroutineFunctions = null) {
        // An existing instance with no data comes back unchanged, and the gameObject and persist
        // arguments are ignored.
        if(instance != null) {
            if(data == null) {
                return instance;
            }

            // The old loader's whole GameObject is destroyed, so anything else attached to it goes
            // too.
            Destroy(instance.gameObject);
        }

        GameObject go = gameObject == null ? new GameObject() : gameObject;

        if(persist) {
            DontDestroyOnLoad(go);
        }

        DataLoader loader = go.AddComponent<DataLoader>();
        loader.trackerMap = new Dictionary<string, Dictionary<string, TrainingTracker>>();

        if(data != null) {
            Debug.Log("data loader loading be data from sfsobj");
            ICoroutineFunctions functions = coroutineFunctions == null ?
                go.AddComponent<CoroutineFunctionsWrapper>() : coroutineFunctions;
            loader.loadFromSFSObject(data, functions);
        }

        instance = loader;

        return loader;
    }

    public void loadFromSFSObject(ISFSObject sfsObj, ICoroutineFunctions coroutineFunctions) {
        loadUserData(sfsObj);

		// With no fantasyTeams entry, only numTeamsPrefs is reset to 0; any playerN keys from an
		// earlier load stay in PlayerPrefs.
		ISFSObject fantasyTeams = sfsObj.GetSFSObject("fantasyTeams");
		if(fantasyTeams != null){
			PlayerPrefs.SetInt("numTeamsPrefs", fantasyTeams.Size());
			int numPlayers = 0;

			string fantasyTeamIds = string.Empty;
			// numPlayers keeps counting across teams. For example, team A with 3 players and team
			// B with 2 gives keys player0 to player4, numPlayers 5 and fantasyTeams "A,B" in
			// GetKeys order. teamIdPrefs is overwritten on each pass, so it ends as the last team
			// visited.
			foreach(string teamName in fantasyTeams.GetKeys()){
                ISFSArray roster = fantasyTeams.GetSFSArray(teamName);
				PlayerPrefs.SetString("teamIdPrefs", teamName);
				fantasyTeamIds += teamName + ',';
				for(int i=0; i<roster.Size(); i++){
                    loadPlayer((ISFSObject) roster.GetElementAt(i), numPlayers, teamName);
                    numPlayers += 1;
				}
			}

			PlayerPrefs.SetInt("numPlayers", numPlayers);
			PlayerPrefs.SetString("fantasyTeams", fantasyTeamIds.TrimEnd(','));
		}else {
			Debug.Log("no teams found");
			PlayerPrefs.SetInt("numTeamsPrefs", 0);
		}

    }

    private void loadUserData(ISFSObject sfsObj) {
		int dailyRewardAvailable = sfsObj.GetBool("dailyRewardAvailable") ? 1 : 0;
        PlayerPrefs.SetInt("dRewardAvailable", dailyRewardAvailable);
		PlayerPrefs.SetInt("minTrophyCount", (int)sfsObj.GetDouble("minTrophyCount"));
		// The old trophyCount is copied before it is overwritten, so previousTrophyCount holds the
		// value from the previous load, or 0 on the first.
		PlayerPrefs.SetInt("previousTrophyCount", 
                                    PlayerPrefs.GetInt("trophyCount", 0));
		PlayerPrefs.SetInt("trophyCount", (int)sfsObj.GetDouble("trophyCount"));
		PlayerPrefs.SetInt("currentGoldCardPrefs", sfsObj.GetInt("goldCards"));
		PlayerPrefs.SetInt("currentDiamondCardPrefs", sfsObj.GetInt("diamondCards"));
		PlayerPrefs.SetInt("accountAge", (int) sfsObj.GetLong("accountAge"));
		PlayerPrefs.SetInt("gamesWon", sfsObj.GetInt("gamesWon"));

        // This stores the formatted DateTime text, not the raw number.
        string lastOffline = ServerTimeMaster.FromUnixTime(sfsObj.GetLong("lastOffline")).ToString();

        PlayerPrefs.SetString("lastOfflineStr", lastOffline);

        calculateTimeDiff();        
    }

    private void loadPlayer(ISFSObject playerSFSObj, int playerNum, string teamId) {
        string key = "player" + playerNum;

        string playerName = playerSFSObj.GetUtfString("firstName") + " " + playerSFSObj.GetUtfString("lastName");
        Debug.Log("player #" + playerNum + " is: " + playerName);
        PlayerPrefs.SetString(key + "NamePrefs", playerName);
        PlayerPrefs.SetString(key + "IDPrefs", playerSFSObj.GetUtfString("imageIndex"));
        PlayerPrefs.SetString(key + "dbIDPrefs", playerSFSObj.GetUtfString("id"));
        PlayerPrefs.SetString(key + "teamIDPrefs", teamId);
		PlayerPrefs.SetString(key + "position", playerSFSObj.GetUtfString("position"));
        PlayerPrefs.SetInt(key + "modlvl", playerSFSObj.GetInt("modLvl"));
		PlayerPrefs.SetInt(key + "rank", playerSFSObj.GetInt("rank"));

        Debug.Log("player #" + playerNum + " id: " + playerSFSObj.GetUtfString("id"));

    }

    /// <summary>
    /// Reads the key "lastoffline", expected to hold a minute count. When it is empty, timeElasped
    /// is set to 0; text that is not a number makes Double.Parse throw.
    /// </summary>
    private void calculateTimeDiff() {
        string lastOfflineStr = PlayerPrefs.GetString("lastoffline", string.Empty);

        if(lastOfflineStr == string.Empty) {
            PlayerPrefs.SetInt("timeElasped", 0);
            return;
        }

        double lastOffline = Double.Parse(lastOfflineStr);

        DateTime now = System.DateTime.Now.ToUniversalTime();

        // new DateTime(0) is midnight on 1 January of year 1, so currentTime is the number of
        // minutes since then. The difference is then cut toward zero by the int cast.
        TimeSpan tspan = now - new DateTime(0).ToUniversalTime();

        double currentTime = tspan.TotalMinutes;

        int difference = (int)(currentTime - lastOffline);
        Debug.Log(difference + "  TIME SPAN in min since last log");
        PlayerPrefs.SetInt("timeElasped", difference);
    }
}
