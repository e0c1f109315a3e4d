using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using UnityEngine;

/// <summary>
/// Sends training start and stop to the SmartFox extension and applies the replies to the room. It
/// listens to all extension responses and filters by the command name and the player id.
/// </summary>
public class TRBackendBehaviour : ITRBackendBehaviour
{
    private SmartFox sfs;
    private TrainingRoom trainingRoom;
    /// <summary>
    /// Remembers the player a request was sent for until the stop reply comes, so replies can be
    /// matched by id and another room's replies for the same player are not taken.
    /// </summary>
    private PlayerData player; // clunky but better? bleh
    private string scoreType;

    public TRBackendBehaviour(TrainingRoom trainingRoom, string scoreType, SmartFox sfs)
    {
        this.sfs = sfs;
        // This listener is never removed here. Every instance built keeps receiving every
        // extension response.
        this.sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);

        this.trainingRoom = trainingRoom;
        this.scoreType = scoreType;
    }

    public void startTraining(PlayerData player)
    {
        this.player = player;
        string playerID = player.getDBID();
        string teamId = player.getTeamId();
        ISFSObject data = new SFSObject();
        data.PutUtfString("teamId", teamId);
        data.PutUtfString("playerId", playerID);

        Debug.Log("!!!score type training req is " + scoreType + "!!!");
        Debug.Log("playerid: " + playerID);
        data.PutUtfString("sctype", scoreType);

        sfs.Send(new ExtensionRequest("stmod", data));
    }

    public void stopTraining(PlayerData player, bool resetIfNotFinished = true, bool bought = false)
    {
        this.player = player;
        string playerID = player.getDBID();
        string teamId = player.getTeamId();
        ISFSObject data = new SFSObject();
        data.PutUtfString("teamId", teamId);
        data.PutUtfString("playerId", playerID);
        data.PutUtfString("sctpe", scoreType);
        Debug.Log("!!!score type training req is " + scoreType + "!!!");

        // A bought skip always sends haltFlag false. Otherwise haltFlag true means the run did not
        // finish.
        data.PutBool("haltFlag", bought ? false : resetIfNotFinished); //(true) == didn't finish!
        data.PutBool("bL", bought);
        sfs.Send(new ExtensionRequest("hltmod", data));
    }

    private void stopTrainingReasponse(ISFSObject rtn)
    {
        Debug.Log("stopTrainingReasponse " + trainingRoom.getLocationName());
        Debug.Log("halt training success? " + rtn.GetBool("success"));
        Debug.Log("player old mod lvl:  " + player.getModlvl(scoreType));
        // The server's mod level is authoritative and overrides any local guess.
        int modlvl = rtn.GetInt("modlvl");
        Debug.Log("player new mod lvl:  " + modlvl);
        trainingRoom.stopTraining(modlvl, player);
        player = null;
    }

    private void OnExtensionResponse(BaseEvent evt)
    {
        // gets the cmd that triggered the event
        string cmd = (string)evt.Params["cmd"];
        // if the extension handled the cmd
        // show the dataObj sent from the extension
        if (cmd == "stmod")
        {
            ISFSObject rtn = (SFSObject)evt.Params["params"];
            // Replies for other players or rooms are ignored. With no player sent yet, only an
            // empty pid matches.
            if(checkPlayerID(rtn)) { trainingRoom.startTraining(); }
        }
        else if (cmd == "hltmod")
        {
            ISFSObject rtn = (SFSObject)evt.Params["params"];
            if (checkPlayerID(rtn))
            {
                stopTrainingReasponse(rtn);
            }
        }
    }

    private bool checkPlayerID(ISFSObject rtn)
    {
        return rtn.GetUtfString("pid") == (player != null ? player.getDBID() : string.Empty);
    }
}
