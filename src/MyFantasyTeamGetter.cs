/*
 * Requests the fantasy teams list once on Start, sending an empty object, and caches the reply's
 * "teams" string in PlayerPrefs under "fantasyTeams". Update pumps the connection so the reply
 * reaches OnExtensionResponse.
 */
using UnityEngine;
using Sfs2X;
using Sfs2X.Requests;
using Sfs2X.Entities.Data;
using Sfs2X.Entities;
using Sfs2X.Entities.Variables;
using Sfs2X.Core;
using System.Security.Cryptography;

public class MyFantasyTeamGetter : MonoBehaviour {

	private SmartFox sfs;

	void Start () {
		sfs = ConnectionManagerUtility.getSmartFoxConnection ();

		sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);

		ISFSObject sendToServerObject = new SFSObject ();
		sfs.Send(new ExtensionRequest("getFantasyTeamsList", sendToServerObject));
	}


	// Update is called once per frame
	void Update () {
		if (sfs != null)
		{
			sfs.ProcessEvents();
		}
	}
	public void OnExtensionResponse(BaseEvent evt)
	{
		string cmd = (string)evt.Params["cmd"];
		if (cmd == "getFantasyTeamsList")
		{
			ISFSObject rtn = (SFSObject)evt.Params["params"];
			string teamsList = rtn.GetUtfString ("teams");

			// A reply without "teams" leaves any previously cached list in place.
			if (teamsList != null) 
			{
				PlayerPrefs.SetString ("fantasyTeams", teamsList);
			}
		}
	}
	public void OnDestroy(){
		sfs.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
	}
}
