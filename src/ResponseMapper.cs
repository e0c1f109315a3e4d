/*
 * Routes extension responses from the shared client to callbacks registered by command name.
 * OnExtensionResponse looks up the response's "cmd" in listenerDictionary and calls the matching
 * delegate; commands with no entry are ignored. Other code adds entries with registerDelegate and
 * removes them with deleteDelegate.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Util;
using Sfs2X.Logging;
using Sfs2X.Requests;
using Sfs2X.Entities;
using Sfs2X.Entities.Variables;
using Sfs2X.Entities.Data;

public class ResponseMapper : MonoBehaviour
{

    private SmartFox sfs;
    private Dictionary<string, EventListenerDelegate> listenerDictionary = new Dictionary<string, EventListenerDelegate>();

    void Start()
    {
        sfs = ConnectionManagerUtility.getSmartFoxConnection();

        sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
    }

    void OnDestroy()
    {
        if (sfs != null)
            sfs.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
    }

    void Update()
    {

        if (sfs != null)
            sfs.ProcessEvents();
    }

    // The following are functions that listen for SmartFoxServer events.
    // All these functions have one BaseEvent parameter, that will contain event-specific data
    void OnExtensionResponse(BaseEvent evt) {
        string cmd = (string)evt.Params["cmd"];

        EventListenerDelegate callback;

        // The callback runs synchronously inside ProcessEvents, during this component's Update.
        if(listenerDictionary.TryGetValue(cmd, out callback)) {
            callback(evt);
        }
    }

    /// <summary>
    /// Dictionary.Add throws on a key that is already present, so each command holds one callback.
    /// To replace a callback, call deleteDelegate first.
    /// </summary>
    public void registerDelegate(string key, EventListenerDelegate eventListenerDelegate) {
        listenerDictionary.Add(key, eventListenerDelegate);
    }

    /// <summary>
    /// Removing a key that is not present does nothing and does not throw.
    /// </summary>
    public void deleteDelegate(string key) {
        listenerDictionary.Remove(key);
    }
}
