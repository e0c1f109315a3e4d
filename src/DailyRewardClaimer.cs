/*
 * Claims the daily reward through the shared SmartFox client. ClaimRewards sends
 * "claimDailyReward" with the comm id and the current gold count. OnExtensionResponse handles the
 * "DailyRewardsClaimed" reply by adding the returned gold to the stored count, and records a
 * "DailyRewardsAvailable" notice by setting dRewardAvailable to 1. Update pumps the event queue so
 * replies reach the listener.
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


public class DailyRewardClaimer : MonoBehaviour
{
    private SmartFox sfs;

    void Start(){
        sfs = ConnectionManagerUtility.getSmartFoxConnection();
        sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
    }

    void OnDestroy(){
        sfs.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
    }

    void Update(){
        if (sfs != null){
            sfs.ProcessEvents();
        }
    }

	public void ClaimRewards () {
		string commId = PlayerPrefs.GetString("commId_prefs");
        // An empty id and the literal text "null" are both treated as having no user id, and
        // nothing is sent.
        if(!string.IsNullOrEmpty(commId) && commId != "null"){
            ISFSObject requestParams = new SFSObject();

            int goldCardCount = PlayerPrefs.GetInt("currentGoldCardPrefs");

            requestParams.PutUtfString("usrId", commId);
            requestParams.PutInt("currentGoldCards", goldCardCount);
            sfs.Send(new ExtensionRequest("claimDailyReward", requestParams));
            Debug.Log("Sent claim request");
        }else {
            Debug.Log("need user id");
        }
	}

    void OnExtensionResponse(BaseEvent evt) {
        string cmd = (string)evt.Params["cmd"];
        if(cmd == "DailyRewardsClaimed") {
            SFSObject params_ = (SFSObject)evt.Params["params"];
            Debug.Log("Reward response...");
            
            if(params_.GetBool("success")){
                // The availability flag is cleared only on a successful claim. On failure it keeps
                // its old value.
                PlayerPrefs.SetInt("dRewardAvailable", 0);
                int curGoldCount = PlayerPrefs.GetInt("currentGoldCardPrefs");
                // The returned goldCards is added as an increment, not used as a total. For
                // example, 40 stored plus 10 returned gives 50, written to both PlayerPrefs and
                // ZoneManager.currentGoldCardQuantity.
                int updatedGoldCount = params_.GetInt("goldCards") + curGoldCount;
                Debug.Log("Claimed rewards, new gold amount is:" + updatedGoldCount);
                PlayerPrefs.SetInt("currentGoldCardPrefs", updatedGoldCount);
                ZoneManager.currentGoldCardQuantity = updatedGoldCount;
            }else{
                Debug.Log("Failed to claim rewards");
            }
        }else if(cmd == "DailyRewardsAvailable") {
            PlayerPrefs.SetInt("dRewardAvailable", 1);
        }
    }
}
