/*
 * Shows the player's trophy change and weekly contest rank, using saved preferences and a SmartFox
 * server connection. Awake takes the shared connection and subscribes OnExtensionResponse to
 * extension responses. When a previous trophy count is stored and differs from the current one,
 * Awake also opens the trophy screen with the difference. Update pumps the connection's event
 * queue so responses reach the handler, and OnDestroy unsubscribes.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;

public class TrophyScreenDisplay : MonoBehaviour
{
    public Text trophyCountText;
    public GameObject TrophyScreen;
    public Text mainText;
    public Text trophyHUDText;
    private int trophyCount;
    private int prevTrophyCount;
    private string placeHolder;
    private SmartFox sfs;

    private void Awake()
    {
        sfs = ConnectionManagerUtility.getSmartFoxConnection();
        sfs.AddEventListener(Sfs2X.Core.SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);

        // Defaults are 100 trophies and 0 previous, and a previous count of 0 never opens the
        // screen. With 120 now and 100 before, the screen shows 20 and the HUD shows 100 until
        // CollectButtonTrigger sets it to 120.
        trophyCount = PlayerPrefs.GetInt("trophyCount", 100);
        prevTrophyCount = PlayerPrefs.GetInt("previousTrophyCount", 0);
        if (prevTrophyCount != 0 && prevTrophyCount != trophyCount)
        {
            trophyCountText.text = (trophyCount - prevTrophyCount).ToString();
            trophyHUDText.text = (prevTrophyCount).ToString();
            TrophyScreen.SetActive(true);

        }
    }

    private void OnDestroy()
    {
        // Removing the listener stops the shared connection from calling this handler after the
        // component is gone.
        sfs.RemoveEventListener(Sfs2X.Core.SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
    }

    public void OnExtensionResponse(BaseEvent evt)
    {
        // Every extension response reaches this handler, so it branches on the command name.
        string cmd = (string)evt.Params["cmd"];
        ISFSObject responseParams = (SFSObject)evt.Params["params"];
        

        if (cmd == "rfscore")
        {
            ISFSArray playerScoreArray = responseParams.GetSFSArray("playerScoreArray");
            int? rank = responseParams.GetInt("rank");
            // A rank of -1 is treated like a missing rank.
            if (rank == null || ((rank == -1) && rank != null))
            {
                Debug.Log("No Rank Error");
            }
            else
            {
                // Ranks ending in 1 to 3 get special suffixes, except 11 to 13, so 11 becomes "11th"
                // and 21 becomes "21st".
                string ordinalRank = "th";
                if ((rank % 10 == 1 && rank % 100 != 11) && (rank != null))
                {
                    ordinalRank = "st";
                }
                else if ((rank % 10 == 2 && rank % 100 != 12) && (rank != null))
                {
                    ordinalRank = "nd";
                }
                else if ((rank % 10 == 3 && rank % 100 != 13) && (rank != null))
                {
                    ordinalRank = "rd";
                }
                string HumanReadableRank = rank + ordinalRank;
                placeHolder = HumanReadableRank;
            }
            int week = responseParams.GetInt("week");
            // When the rank was missing, placeHolder keeps whatever an earlier response stored.
            mainText.text = "You finished " + placeHolder + " in your Week " + week + " contests.";
        }

        if(cmd == "fantasyRoster")
        {
            ISFSArray draftedPlayersArray = responseParams.GetSFSArray("draftedPlayersList");
        }

    }

    public void CollectButtonTrigger()
    {
        trophyHUDText.text = trophyCount.ToString();

    }

    void Update()
    {
        if (sfs != null)
        {
            // SmartFox dispatches queued events, including extension responses, only when
            // ProcessEvents runs.
            sfs.ProcessEvents();
        }
    }


}
