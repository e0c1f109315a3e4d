/*
 * Runs the startup login sequence on the shared SmartFox client and fills a loading bar as it
 * goes. Start connects to the host from the serverIpPrefs pref on port 110 in zone
 * PelvivelExtension. OnConnection logs in; OnLogin sends "requestUserCommId", with the stored comm
 * id if one exists. OnExtensionResponse stores the returned profile through saveUserLoginData and
 * then joins Lobby, after which OnJoinRoom chooses the first scene from the comic flags.
 * onUserVarsUpdate saves the comm id the server assigns to this user. StepList and Step2List
 * collect a running text trace of each step reached.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Util;
using Sfs2X.Logging;
using Sfs2X.Requests;
using Sfs2X.Entities;
using Sfs2X.Entities.Variables;
using Sfs2X.Entities.Data;

public class ConnectionLoadingScript : MonoBehaviour
{
    public Text StepList;
    public Text Step2List;
    /// <summary>
    /// BackupProfileData, DailyRewardClaimer and GenerateTeamData read the comm id under this same
    /// key.
    /// </summary>
    private const string commIdKey = "commId_prefs";
    /// <summary>
    /// Used as the default when reading commIdKey, so getting this value back means no id is
    /// stored.
    /// </summary>
    private const string noCommIdKey = "None";
    /// <summary>
    /// Static, so it keeps its value across scene loads. OnLogin sets it and OnJoinRoom reads it.
    /// </summary>
    public static bool firstTime = false;

    private SmartFox sfs;
    private string defaultHost = "game-server.example";
    private int defaultTcpPort = 110;
    private string comId_Prefs = string.Empty;
    private float FillAmount_LoadingBar;
    public Image LoadingBar;

    #region Unity Functions

    void Start()
    {
        // Replaces the field's initial value. The same text is used as the default when the pref
        // is missing.
        defaultHost = PlayerPrefs.GetString("serverIpPrefs", "game-server.example");
        StepList.text += " step 1";
        Step2List.text += " -Server: " + defaultHost + "- ";
        // Sets the bar to 25% if we make it here
        FillAmount_LoadingBar = 0.25f;
        HandleLoadingBar();

        // Get the SmartFox connection and add event listeners
        sfs = ConnectionManagerUtility.getSmartFoxConnection();
        Step2List.text += " -sfs->getSmartFoxConnection- ";

        sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
        sfs.AddEventListener(SFSEvent.CONNECTION, OnConnection);
        sfs.AddEventListener(SFSEvent.LOGIN, OnLogin);
        // Login errors go to OnConnectionLost, whose body is empty.
        sfs.AddEventListener(SFSEvent.LOGIN_ERROR, OnConnectionLost);
        sfs.AddEventListener(SFSEvent.ROOM_JOIN, OnJoinRoom);
        sfs.AddEventListener(SFSEvent.ROOM_JOIN_ERROR, OnJoinRoomError);
        sfs.AddEventListener(SFSEvent.ROOM_VARIABLES_UPDATE, onRoomVarsUpdate);
        sfs.AddEventListener(SFSEvent.USER_VARIABLES_UPDATE, onUserVarsUpdate);
        StepList.text += " step 2";

        // Add listeners for debugging and error logging
        sfs.AddLogListener(LogLevel.INFO, OnInfoMessage);
        sfs.AddLogListener(LogLevel.WARN, OnWarnMessage);
        sfs.AddLogListener(LogLevel.ERROR, OnErrorMessage);
        Step2List.text += " -sfs EventListeners and LogListeners established- ";
        StepList.text += " step 3";

        //Checks to see if we are not currently connected
            if (!sfs.IsConnected)
            {
                StepList.text += " step 4";

                // If we are not connceted, create a config object
                ConfigData config = new ConfigData();

                // Assign values from the UI elements
                config.Host = defaultHost;
                config.Port = defaultTcpPort;
                config.Zone = "PelvivelExtension";

                // Attempt to connect
                sfs.Connect(config);
                StepList.text += " step 5";

            Step2List.text += " -sfs.Connect()- ";
        }
    }

    void Update()
    {
        
        // The listeners registered in Start run only when queued events are dispatched by this
        // call.
        if (sfs != null)
            sfs.ProcessEvents();
    }
    #endregion

    #region Event Handlers
    // ------------- FUnctions Callbacks  -----------
    public void OnExtensionResponse(BaseEvent evt)
    {
        StepList.text += " step 9";

        // Store incoming data in AS object
        User user = (User)evt.Params["user"];
        string cmd = (string)evt.Params["cmd"];

        // Only requestUserCommId responses are handled. The Lobby join is sent whether success is
        // true or false, so a failed lookup still leads to scene selection without saving any
        // profile data.
        if (cmd == "requestUserCommId")
        {
            StepList.text += " step 10";

            SFSObject rtn = (SFSObject)evt.Params["params"];
            bool success = rtn.GetBool("success");

            if (success) {
                saveUserLoginData(rtn);
                StepList.text += " step 15";
            }
            sfs.Send(new JoinRoomRequest("Lobby"));
            StepList.text += " step 16";

        }
    }

    /// <summary>
    /// Applies the login payload. When newWeek is true it calls WeeklyPrefs.newWeek with 5. It
    /// writes the stadium level only if cStdmLvl is present, and loads the next stadium only when
    /// both cStdmLvl and nStdmLvl are present. Last, it hands the whole object to DataLoader.
    /// </summary>
    private void saveUserLoginData(ISFSObject rtn){
        Debug.Log("==================================");
        Debug.Log("Prefs from server");
        Debug.Log("==================================");

        StepList.text += " step 11";
        if (rtn.GetBool("newWeek")) {
            new WeeklyPrefs(PrefsXWrapper.Instance).newWeek(5);
        }
        ISFSObject cStdm = rtn.GetSFSObject("cStdmLvl");
        ISFSObject nStdm = rtn.GetSFSObject("nStdmLvl");

        StepList.text += " step 12";
        if (cStdm != null) {
            StepList.text += " step 13";
            PlayerPrefs.SetInt("stadiumSlideLevel", cStdm.GetInt("level"));
            StadiumLevel stadiumLevel = StadiumLevel.Create("StadiumLevel", cStdm, true);

            if (nStdm != null) {
                stadiumLevel.loadNextStadiumFromSFSObj(nStdm);
                StepList.text += " step 14";
            }
        }

        // Because data is non-null, Create destroys any earlier DataLoader and builds a new one.
        // Passing null coroutine functions makes Create attach a CoroutineFunctionsWrapper itself.
        DataLoader.Create(rtn, coroutineFunctions: null);

    }

    /// <summary>
    /// This fires for any user's variable change. Only this client's own id is written to
    /// PlayerPrefs, but the bar moves to 75% for any user that carries a commId variable.
    /// </summary>
    private void onUserVarsUpdate(BaseEvent evt){
        StepList.text += " step 6";

        User user = (User)evt.Params["user"];
        UserVariable uv = user.GetVariable("commId");
        Step2List.text += " -onUserVarsUpdate- ";

        if (uv != null) {
            string commId = uv.GetStringValue();

            StepList.text += " step 7";
            Step2List.text += " -commid: " + commId + "- ";

            if (user.IsItMe){
                PlayerPrefs.SetString(commIdKey, commId);
                StepList.text += " step 8";
                Step2List.text += " -saving commIdKey in PlayerPrefs as... " + commId + "- ";
            }

            //Sets bar to 75% at this stage
            FillAmount_LoadingBar = 0.75f;
            HandleLoadingBar();
        }
    }

    private void onRoomVarsUpdate(BaseEvent evt){
        ArrayList changedVars = (ArrayList)evt.Params["changedVars"];
        Room room = (Room)evt.Params["room"];
        RoomVariable gameState = room.GetVariable("playerList");
    }

    // The following are functions that listen for SmartFoxServer events.
    // All these functions have one BaseEvent parameter, that will contain event-specific data
    public void OnConnection(BaseEvent evt)
    {
        // Logs in with an empty name and password to the same zone used for the connection. The
        // LOGIN event then leads on to OnLogin.
        sfs.Send(new LoginRequest(string.Empty, string.Empty, "PelvivelExtension"));

    }

    public void OnConnectionLost(BaseEvent evt)
    {
    }

    public void OnLogin(BaseEvent evt)
    {
        // Reading with the sentinel default is what lets the next lines tell "no id stored" apart
        // from a real id.
        string commId = PlayerPrefs.GetString(commIdKey, noCommIdKey);
        
        ISFSObject data = SFSObject.NewInstance();
        // firstTime is true when no id is stored, or when the first comic has not been marked
        // "false". For example, a stored id with comicFirstTime "false" gives false, while no
        // stored id gives true whatever the comic flag says.
        firstTime = commId.Equals(noCommIdKey);

        if(PlayerPrefs.GetString("comicFirstTime", "true") == "true") {
            firstTime = true;
        }

        // Without a stored id, the request is sent with an empty data object.
        if(!commId.Equals(noCommIdKey)) {
            Debug.Log(firstTime + "inside if");
            data.PutUtfString("usrId", commId);
            data.PutInt("numTeams", 1);
        }
        Debug.Log(firstTime + "outside if");

        sfs.Send(new ExtensionRequest("requestUserCommId", data));
        
        // Sets the bar to 50% if we get to this point successfully
        FillAmount_LoadingBar = 0.50f;
        HandleLoadingBar();
    }

    public void OnLoginError(BaseEvent evt)
    {
    }

    /// <summary>
    /// Scene choice happens only for Lobby. firstTime wins first; after that, each comic flag
    /// defaults to "true" when missing. For example, firstTime false and no comic2FirstTime entry
    /// loads Comic2. The bar is set to 100% for any room joined.
    /// </summary>
    public void OnJoinRoom(BaseEvent evt)
    {
        Room room = (Room)evt.Params["room"];
        string roomName = room.Name;

        if(roomName == "Lobby") {
            if(firstTime) {
                SceneManager.LoadScene("Comic");
                Debug.Log(firstTime);
            } else if(PlayerPrefs.GetString("comic2FirstTime", "true") == "true") {
                SceneManager.LoadScene("Comic2");
            } else if(PlayerPrefs.GetString("comic3FirstTime", "true") == "true") {
                SceneManager.LoadScene("Comic3");
            } else {
                SceneManager.LoadScene("Stadium v4");
            }
        }

        // Sets the bar to 100% when player is in the lobby
        FillAmount_LoadingBar = 1f;
        HandleLoadingBar();
    }

    public void OnJoinRoomError(BaseEvent evt)
    {
    }

    public void OnInfoMessage(BaseEvent evt)
    {
        string message = (string)evt.Params["message"];
        ShowLogMessage("INFO", message);
    }

    public void OnWarnMessage(BaseEvent evt)
    {
        string message = (string)evt.Params["message"];
        ShowLogMessage("WARN", message);
    }

    public void OnErrorMessage(BaseEvent evt)
    {
        string message = (string)evt.Params["message"];
        ShowLogMessage("ERROR", message);
    }

    private void ShowLogMessage(string level, string message)
    {
        message = "[SFS > " + level + "] " + message;
        Debug.Log(message);
    }
    #endregion
#region loading bar handler

    /// <summary>
    /// Copies the stored fraction, between 0 and 1, into the image's fill. The steps use 0.25, 0.5,
    /// 0.75 and 1.
    /// </summary>
    private void HandleLoadingBar()
    {
        LoadingBar.fillAmount = FillAmount_LoadingBar;
    }
#endregion

    #region Clean up
    /// <summary>
    /// Removes the same eight listeners that Start added, so handlers on a destroyed object are not
    /// called by later ProcessEvents calls.
    /// </summary>
    void OnDestroy()
    {
        //Remove this script's SFS event listeners
        sfs.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
        sfs.RemoveEventListener(SFSEvent.CONNECTION, OnConnection);
        sfs.RemoveEventListener(SFSEvent.LOGIN, OnLogin);
        sfs.RemoveEventListener(SFSEvent.LOGIN_ERROR, OnConnectionLost);
        sfs.RemoveEventListener(SFSEvent.ROOM_JOIN, OnJoinRoom);
        sfs.RemoveEventListener(SFSEvent.ROOM_JOIN_ERROR, OnJoinRoomError);
        sfs.RemoveEventListener(SFSEvent.ROOM_VARIABLES_UPDATE, onRoomVarsUpdate);
        sfs.RemoveEventListener(SFSEvent.USER_VARIABLES_UPDATE, onUserVarsUpdate);

        sfs.AddEventListener(SFSEvent.CONNECTION_LOST, OnConnectionLost);
    }

    /// <summary>
    /// Prefs are saved before the connection is torn down. KillConnection follows Disconnect.
    /// </summary>
    void OnApplicationQuit()
    {
        PlayerPrefs.Save();
        // Remove connection if still connected
        sfs.Disconnect();
        sfs.KillConnection();
    }
    #endregion

}
