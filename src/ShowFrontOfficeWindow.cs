using UnityEngine;
//this shows the big welcome window in the Draft, when player successfully completes their draft
public class ShowFrontOfficeWindow : MonoBehaviour {

	/// <summary>
	/// Opens the front office window once per scene load, after a finished draft for a player who
	/// has already built the office.
	/// </summary>
	private bool showOfficeWindow;
	private bool alreadyAutoOpened;
	void Start()
	{
		int showDraftComplete = PlayerPrefs.GetInt ("showCompletedDraft", 0);
		int officeBuilt = PlayerPrefs.GetInt ("frontOfficeBuiltPrefs", 0);
		if (showDraftComplete == 1 && officeBuilt == 1) 
		{
			showOfficeWindow = true;
			//if we dont delete pref, will trigger this will trigger even on going to player stats scene, and reopening office building window.
			PlayerPrefs.DeleteKey("showCompletedDraft");
		}
	}
	void Update () {
		if (showOfficeWindow && !alreadyAutoOpened)
		{
			// The HUD must be a root object named HUD containing FrontOfficeWindows, or this
			// throws every frame until it exists.
			GameObject hudObject = GameObject.Find("/HUD");
			Transform frontOfficeWindows = hudObject.transform.Find ("FrontOfficeWindows");
			frontOfficeWindows.gameObject.SetActive (true);
			alreadyAutoOpened = true;
		}
	}
}
