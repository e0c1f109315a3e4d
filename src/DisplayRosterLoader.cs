/*
 * Fills a row of player slots from "fantasyRoster" extension responses on the shared SmartFox
 * connection, ignoring every other command. Start subscribes and OnDestroy unsubscribes, and
 * Update pumps the connection with ProcessEvents so queued responses reach OnExtensionResponse.
 */
using UnityEngine;
using Sfs2X;
using Sfs2X.Requests;
using Sfs2X.Entities.Data;
using Sfs2X.Entities;
using Sfs2X.Entities.Variables;
using Sfs2X.Core;
using System.Security.Cryptography;
using UnityEngine.UI;

public class DisplayRosterLoader : MonoBehaviour {
	private SmartFox sfs;
	public Text CurrentWeekText;
	public Transform players;


	// Use this for initialization
	void Start () {
		sfs = ConnectionManagerUtility.getSmartFoxConnection ();
		sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
	}

	void OnDestroy () {
		sfs.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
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
		ISFSObject rtn = (SFSObject)evt.Params["params"];
		if (cmd == "fantasyRoster")
		{
			displayFantasyTeamRoster (rtn);
		}
	}
	private void displayFantasyTeamRoster(ISFSObject rtn)
	{
		ISFSArray playerList = rtn.GetSFSArray ("draftedPlayersList");

		if (CurrentWeekText != null) 
		{
			CurrentWeekText.text = "Week " + rtn.GetInt ("leagueWeek");
		}
		// Entry i is always written into child i of players, so the server's list order decides
		// which slot shows which player, and players needs at least as many children as there are
		// entries.
		for (int i = 0; i < playerList.Size (); i++)
		{
			ISFSObject playerObj = playerList.GetSFSObject (i);
			//Load Images
			Object imgObj = Resources.Load ("Images/" + playerObj.GetUtfString("imageIndex"));

			Transform child = players.GetChild(i);
			Transform ImageHex = child.Find ("ImageHex");
			// When no resource matches the image index, the slot keeps whatever texture it already
			// had.
			if (imgObj != null) 
			{
				// Reading material gives this renderer its own material copy, so these settings
				// change only this slot.
				MeshRenderer rend = ImageHex.GetComponent<MeshRenderer> ();
				rend.material.SetTexture ("_MainTex", imgObj as Texture2D);
				rend.material.SetFloat ("_uScale", 1.0f);
				rend.material.SetFloat ("_vScale", 1.0f);
				rend.material.SetFloat ("_xOff", 0);
				rend.material.SetFloat ("_yOff", 0);
			}


			//Load Names
			Transform playerNameObj = child.Find ("playerName");
			TextMesh textName = playerNameObj.GetComponent<TextMesh> ();
			// Only the first character of the first name is kept, so "Xy" and "Zed" show as "X.
			// Zed".
			textName.text = playerObj.GetUtfString("firstName").Substring(0,1)+". "+playerObj.GetUtfString("lastName");

			//Load ids
			Transform playerId = child.Find ("playerId");
			TextMesh textId = playerId.GetComponent<TextMesh> ();
			// ScoreBoardWindow.updateScores reads a "playerId" child's text the same way to match
			// slots against server scores.
			textId.text = playerObj.GetUtfString("id");
		}
	}
}
