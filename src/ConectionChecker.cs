/*
 * Watches the shared SmartFox connection. If the connection is down at Start or is later lost, it
 * disconnects, swaps in a fresh shared client and loads ConnectScene. Update pumps the client's
 * event queue, which is what delivers CONNECTION_LOST to OnConnectionLost. The listener is removed
 * in OnDestroy.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Util;
using Sfs2X.Logging;
using Sfs2X.Requests;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;

public class ConectionChecker : MonoBehaviour
{
    private SmartFox sfs;
    IEnumerator crHandle;

    void Start()
    {
        sfs = ConnectionManagerUtility.getSmartFoxConnection();

        // When the client is already down, the lost-connection listener is never registered; the
        // scene reloads straight away.
        if(!sfs.IsConnected) {
            reload();
            return;
        }

        //watch for connection lost
        sfs.AddEventListener(SFSEvent.CONNECTION_LOST, OnConnectionLost);

    }

    private void OnConnectionLost(BaseEvent evt) {
        Debug.Log("Ouch, connection was lost! Reason: " + (string)evt.Params["reason"]);
        reload();
    }

    void Update(){
        if (sfs != null){
            sfs.ProcessEvents();
        }
    }

    void OnDestroy(){
        if (sfs != null){
            sfs.RemoveEventListener(SFSEvent.CONNECTION_LOST, OnConnectionLost);
        }
    }

    /// <summary>
    /// Disconnect runs on the old client before refreshSFS replaces it. Any later
    /// getSmartFoxConnection call then returns a new, unconnected instance, which ConnectScene is
    /// loaded to use.
    /// </summary>
    void reload(){
        sfs.Disconnect();
        ConnectionManagerUtility.refreshSFS();
        SceneManager.LoadScene("ConnectScene");
    }
}
