using System;
using Sfs2X.Entities.Data;

/// <summary>
/// One extension command sent to the server, raising response when that command's reply arrives.
/// </summary>
public interface ISFSRequest {
    event EventHandler<SFSResponseEventArgs> response;
    void send(ISFSObject parameters);
}
