using System;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;

/// <summary>
/// Sends one extension command on the shared SmartFox connection and raises response with the
/// params of the reply, once for each send of its own.
/// </summary>
public class SFSRequest : ISFSRequest {
    private string cmd;
    private SmartFox sfs;
    private int awaitingReplies;

    public event EventHandler<SFSResponseEventArgs> response;

    public SFSRequest(string cmd) {
        this.cmd = cmd;
        sfs = ConnectionManagerUtility.getSmartFoxConnection();
        sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
    }

    public void send(ISFSObject parameters) {
        awaitingReplies++;
        sfs.Send(new ExtensionRequest(cmd, parameters));
    }

    private void OnExtensionResponse(BaseEvent evt) {
        if((string)evt.Params["cmd"] == cmd && awaitingReplies > 0) {
            awaitingReplies--;
            if(response != null) response(this, new SFSResponseEventArgs((ISFSObject)evt.Params["params"]));
        }
    }
}
