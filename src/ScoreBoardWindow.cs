using UnityEngine;
using Sfs2X;
using Sfs2X.Requests;
using Sfs2X.Entities.Data;
using Sfs2X.Entities;
using Sfs2X.Entities.Variables;
using Sfs2X.Core;
using System.Security.Cryptography;
using UnityEngine.UI;


/// <summary>
/// Shows per-player scores, the team's rank and the total points from an rfscore response.
/// </summary>
public class ScoreBoardWindow : MonoBehaviour {

	private SmartFox sfs;
	private Transform scoreBoardWindow;
	private GameObject scoreBoardWindowGO;

	public Text TopTeamText;
	public Text CurrentPlaceText;
	public Text CurrentTotalPointsText;

	public Text CurrentPlaceTextGrey;
	public Text CurrentTotalPointsTextGrey;
	public Transform players;

	//stores score of actual user, could be inside player array like top players but not for now at least
	private int currentPlace;
	private int currentTotalPoints;

	private double individualPoints;




	// Use this for initialization
	void Start () {

		sfs = ConnectionManagerUtility.getSmartFoxConnection ();
		sfs.AddEventListener (SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);

	}

	void OnDestroy () {
		sfs.RemoveEventListener (SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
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
		if (cmd == "rfscore")
		{
			ISFSArray topDraftedPlayers = rtn.GetSFSArray("playerScoreArray");

			double teamScore = 0;//field can be blank apparently
			if(rtn.ContainsKey("teamScore"))
			{
				// Without this key, the total shows as "0.0 Points".
				teamScore = rtn.GetDouble("teamScore");
			}
			if(topDraftedPlayers != null)
			{
				updateScores(topDraftedPlayers);
			}
			// -1 or a null rank is shown as "No Rank".
			int? place = rtn.GetInt("rank");
			if (place == null || (place == -1))
			{
				CurrentPlaceText.text = "No Rank";
				CurrentPlaceTextGrey.text = "No Rank";
			}
			else
			{
				// Places ending in 1, 2 or 3 get special suffixes, except 11 to 13, so 21 shows as "21st" and 11 as "11th".
				string end = "th";
				if(place % 10 == 1 && place % 100 != 11)
				{
					end = "st";
				}
				else if(place % 10 == 2 && place % 100 != 12)
				{
					end = "nd";
				}
				else if (place % 10 == 3 && place % 100 != 13)
				{
					end = "rd";
				}
				string place_text = place + end + " Place";
				CurrentPlaceText.text = place_text;
				CurrentPlaceTextGrey.text = place_text;
			}
			// One decimal place, e.g. 12.345 shows as "12.3 Points".
			string points_text = string.Format ("{0:0.0}",teamScore) + " Points";
			CurrentTotalPointsText.text = points_text;
			CurrentTotalPointsTextGrey.text = points_text;
		}
	}
	private void updateScores(ISFSArray playerList)
	{
		int numChildren = players.childCount;
		// Goes over the slots rather than the array, so slots with no matching player keep their
		// old text.
		for (int i = 0; i < numChildren; i++)//children are the players
		{
			Transform child = players.GetChild(i);
			Transform playerId = child.Find ("playerId");//each player has playerId
			TextMesh textId = playerId.GetComponent<TextMesh> ();


			//using the playerId find the score from playerlist and plug it in
			ISFSObject playerObj = findPlayerById(textId.text, playerList);
			Debug.Log ("******* this fired ***********");
			if (playerObj == null) 
			{
				Debug.Log ("player not found");
				continue;
			}

			Transform pointText = child.Find ("PointsText");
			if (!playerObj.ContainsKey("score")) 
			{
				pointText.GetComponent<TextMesh> ().text = "0.0 pts";
				continue;
			}
			Debug.Log ("points!: "+playerObj.GetDouble ("score").ToString());
			double? pointsPlayer = playerObj.GetDouble ("score");
			pointText.GetComponent<TextMesh> ().text = string.Format ("{0:0.0}",pointsPlayer) + " pts";

		}
	}
	/// <summary>
	/// Linear search on the "playerId" field; the first match wins, and null means not found.
	/// </summary>
	private ISFSObject findPlayerById(string needle, ISFSArray haystack)
	{
		for (int i = 0; i < haystack.Size (); i++) 
		{
			ISFSObject player = haystack.GetSFSObject (i);
			if (player.GetUtfString ("playerId") == needle) 
			{
				return player;
			}
		}
		return null;
	}
}
