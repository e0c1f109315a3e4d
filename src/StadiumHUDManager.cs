/*
 * Fills the stadium HUD's front office window with the last drafted fantasy team from the server.
 * Start takes the shared SmartFox connection and listens for extension responses. When PlayerPrefs
 * holds a lastDraftedTeamId, Start also finds the window and sends a fantasyRoster request for
 * that team. Update pumps the connection's event queue so that queued responses reach
 * OnExtensionResponse, which writes the league week and each drafted player's image and name, then
 * flags the window to open if showCompletedDraft is 1. Update opens the window at most once, and
 * OnDestroy removes the listener.
 */
using UnityEngine;

using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Logging;
using Sfs2X.Util;
using Sfs2X.Requests;

using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StadiumHUDManager : MonoBehaviour {
    private SmartFox sfs;

    public static bool came_from_stadium;

    private Transform frontOfficeWindowTransform;
    private GameObject frontOfficeWindowGameObject;
    private bool showOfficeWindow;
    private bool alreadyAutoOpened;

    // Start is called before the first frame update
    void Start() {
        Debug.Log("STARTED Stadium Scene Manager");
        sfs = ConnectionManagerUtility.getSmartFoxConnection();
        sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);

        // load draft team info.
        string lastDraftedTeamId = PlayerPrefs.GetString("lastDraftedTeamId", "NONE");
        // NONE is the default when the key is missing, so before any draft no request is sent and
        // the window is never looked up.
        if (lastDraftedTeamId != "NONE") {
            // important for when user first logs in
            GameObject hudParent = GameObject.Find("/HUD");
            // Transform.Find also reaches inactive children, so the window is found even while it
            // is hidden; GameObject.Find with a leading slash needs an active root object named
            // HUD.
            frontOfficeWindowTransform = hudParent.transform.Find("FrontOfficeWindows");
            frontOfficeWindowGameObject = frontOfficeWindowTransform.gameObject;

            ISFSObject frontOfficeParams = new SFSObject();
            string fantasyTeamId = PlayerPrefs.GetString("lastDraftedTeamId");
            frontOfficeParams.PutUtfString("fantasyTeamId", fantasyTeamId);
            sfs.Send(new ExtensionRequest("fantasyRoster", frontOfficeParams));
        }
    }

    void OnDestroy() {
        sfs.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
    }

    // Update is called once per frame
    void Update() {
        if (sfs != null) {
            // Queued server events are dispatched only here, so responses are handled during
            // Update.
            sfs.ProcessEvents();
        }

        if (frontOfficeWindowGameObject != null) {
            // Opens the window only while it is closed, after the response has asked for it, and
            // only if it has not been opened this way before.
            if (!frontOfficeWindowGameObject.activeSelf && showOfficeWindow && !alreadyAutoOpened) {
                frontOfficeWindowGameObject.SetActive(true);
                alreadyAutoOpened = true; // so it doesnt just keep forcing open if they close it
            }
        }
    }

    public void OnExtensionResponse(BaseEvent evt) {
        // Every extension response passes through here; only the fantasyRoster command is handled,
        // and other commands are ignored.
        string cmd = (string) evt.Params["cmd"];
        ISFSObject dataObject = (SFSObject) evt.Params["params"];
        if (cmd == "fantasyRoster") {

            // frontOfficeWindowTransform is set in Start only on the same path that sends this
            // request.
            Transform team1Transform = frontOfficeWindowTransform.Find("Team1");

            Transform weekTextTransform = team1Transform.Find("WeekText");
            Text weekText = weekTextTransform.GetComponent<Text>();
            weekText.text = ("Week " + dataObject.GetInt("leagueWeek"));

            Transform playersTransform = team1Transform.Find("Players");
            ISFSArray drafted = dataObject.GetSFSArray("draftedPlayersList");
            // Entry i fills the i-th child of Players, so Players needs at least as many children
            // as there are drafted entries, or GetChild throws.
            for(int i = 0; i < drafted.Size(); i++) {
                ISFSObject player = drafted.GetSFSObject(i);
                // A missing image under Resources/Images returns null, which leaves that slot's
                // texture unchanged.
                string imageFile = "Images/" + player.GetUtfString("imageIndex");
                Object playerCard = Resources.Load(imageFile);

                Transform playerNTransform = playersTransform.GetChild(i);
                Transform playerImageHexTransform = playerNTransform.Find("ImageHex");
                if (playerCard != null) {
                    MeshRenderer hexRenderer = playerImageHexTransform.GetComponent<MeshRenderer>();
                    // Reading .material gives this renderer its own material instance, and the
                    // scale and offset properties are reset to 1 and 0 along with the new texture.
                    hexRenderer.material.SetTexture("_MainTex", playerCard as Texture2D);
                    hexRenderer.material.SetFloat("_uScale", 1);
                    hexRenderer.material.SetFloat("_vScale", 1);
                    hexRenderer.material.SetFloat("_xOff", 0);
                    hexRenderer.material.SetFloat("_yOff", 0);
                }

                Transform playerNameTransform = playerNTransform.Find("playerName");
                TextMesh playerName = playerNameTransform.GetComponent<TextMesh>();
                // Shortens the name to an initial plus the last name, so a first name starting
                // with J shows as J. followed by the last name; firstName must be non-empty for
                // Substring.
                playerName.text = player.GetUtfString("firstName").Substring(0, 1) 
                    + ". " + player.GetUtfString("lastName");
            }

            int showCompletedDraft = PlayerPrefs.GetInt("showCompletedDraft", 0);
            // Only the exact value 1 asks for the auto-open, which Update carries out once the
            // window exists and is inactive.
            if (showCompletedDraft == 1) {
                showOfficeWindow = true;
            }
        }
    }
}
