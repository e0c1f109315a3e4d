/*
 * Loads the DraftReadyUp scene 0.1 seconds after a button press. The draft button first checks
 * whether a team is already recorded as drafted, and if so it shows a red warning for three
 * seconds instead; SpecialScoreDraftButton skips that check.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DraftSceneSwitch : MonoBehaviour {
	public static bool came_from_stadium;
	public Text redWarningText;

	public void SpecialScoreDraftButton(){
		StartCoroutine ("sceneSwitch");
	}

	// Function for switching to the scene class instance
	public void DraftScene_ButtonPressed (){
		// numTeamsPrefs defaults to 0, so a player with no stored value can draft; any other value
		// blocks the draft.
		int teamsDrafted = PlayerPrefs.GetInt ("numTeamsPrefs", 0);
		if (teamsDrafted != 0) {
			StartCoroutine("Warning");
			redWarningText.text = "  You already drafted a team this week!";
		} else { 
			StartCoroutine ("sceneSwitch");
		}
	}

    private IEnumerator sceneSwitch() {
        yield return new WaitForSeconds(.1f);
        SceneManager.LoadScene("DraftReadyUp");
        StopAllCoroutines();
    }

	private IEnumerator Warning(){
		yield return new WaitForSeconds (3.0f);
		redWarningText.text = string.Empty;
		StopAllCoroutines ();
	}
}
