/*
 * Sends a stadium upgrade request for one commId and, when the server replies, updates the shared
 * StadiumLevel and raises success or failure. The response handler is attached in the constructor,
 * so every reply on the request object reaches onUpgradeResp.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using Sfs2X.Logging;
using System;

public class StadiumUpgrader {
    
    private ISFSRequest stadiumUpdateReq;
    private string commId;

    public StadiumLevel stadiumLevel;

    public StadiumUpgrader(string commId, StadiumLevel stadiumLevel, ISFSRequest stadiumUpdateReq = null) {

        // Uses the supplied request when one is given; otherwise it creates a new SFSRequest for
        // the stdmupg command.
        this.stadiumUpdateReq = stadiumUpdateReq == null ? new SFSRequest("stdmupg") : stadiumUpdateReq;
        this.stadiumUpdateReq.response += onUpgradeResp;
        this.commId = commId;

        this.stadiumLevel = stadiumLevel;
    }

    public event EventHandler failure;

    public event EventHandler success;

    public void upgradeRequest() {
        Debug.Log("FE requested to upgrade");
        ISFSObject objSfsObj = new SFSObject();
        objSfsObj.PutUtfString("commId", commId);
        stadiumUpdateReq.send(objSfsObj);
    }

    private void onUpgradeResp(object sender, SFSResponseEventArgs sfsResponseEventArgs) {
        
        ISFSObject stdmUpgRespParams = sfsResponseEventArgs.rtn;

        // When the success flag is false, the StadiumLevel is left untouched and only failure is
        // raised.
        if(! stdmUpgRespParams.GetBool("success")) {
            if(failure != null) {
                failure(this, new EventArgs());
            }
            return;
        }

        ISFSObject cStdmSfsObj = stdmUpgRespParams.GetSFSObject("cStdmLvl");
        stadiumLevel.loadStadiumFromSFSObj(cStdmSfsObj);

        ISFSObject nStdmSfsObj = stdmUpgRespParams.GetSFSObject("nStdmLvl");
        // A missing next-level object means no further upgrade, so the next-level fields are
        // cleared.
        if(nStdmSfsObj != null) {
            stadiumLevel.loadNextStadiumFromSFSObj(nStdmSfsObj);
        } else {
            stadiumLevel.unsetNextLevel();
        }

        if(success != null) {
            success(this, new EventArgs());
        }
    }
}
