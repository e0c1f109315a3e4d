/*
 * Asks the server to generate a sample team for the stored comm id by sending a
 * "generateSampleTeam" extension request. No reply is handled here; Update only pumps the shared
 * client's event queue.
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


public class GenerateTeamData : MonoBehaviour
{

    private SmartFox sfs;

    void Start()
    {
        sfs = ConnectionManagerUtility.getSmartFoxConnection();
    }

    void Update()
    {
        if (sfs != null)
            sfs.ProcessEvents();
    }

	public void GenerateData(){
		ISFSObject requestParams = new SFSObject();

		string commId = PlayerPrefs.GetString("commId_prefs");
		requestParams.PutUtfString("usrId", commId);
		sfs.Send(new ExtensionRequest("generateSampleTeam", requestParams));
	}
}
