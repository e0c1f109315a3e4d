using System;
using Sfs2X.Entities.Data;

/// <summary>
/// The params of a server reply, as raised by SFSRequest.response.
/// </summary>
public class SFSResponseEventArgs : EventArgs {
    public ISFSObject rtn { get; private set; }

    public SFSResponseEventArgs(ISFSObject rtn) {
        this.rtn = rtn;
    }
}
