/*
 * Saves PlayerPrefs and sends a profile backup whenever the app quits, pauses or loses focus. On
 * quit it also disconnects the shared client fetched in Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Util;
using Sfs2X.Logging;
using Sfs2X.Requests;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;

public class Disconnector : MonoBehaviour
{
	private bool paused = false;
	private bool focused = false;
	private SmartFox sfs;

	void Start(){
		sfs = ConnectionManagerUtility.getSmartFoxConnection();
	}

	/// <summary>
	/// Prefs are saved first because BackupProfileData.backup reads the gold and diamond counts
	/// from PlayerPrefs.
	/// </summary>
	public void saveBackup(){
        PlayerPrefs.Save();
        BackupProfileData.backup();
	}

    void OnApplicationQuit()
    {
    	saveBackup();
        // Remove connection if still connected
        sfs.Disconnect();
    }
    void OnApplicationPause(bool pauseStatus)
	{
		paused = pauseStatus;
		if (paused) {
			saveBackup();
		}
	}
	void OnApplicationFocus(bool hasFocus)
	{
		focused = hasFocus;
		// A pause and a focus loss can both arrive together, which sends two backups with the same
		// counts.
		if (!focused) {
            saveBackup();
		}
	}
}
