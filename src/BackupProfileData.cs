/*
 * Sends the locally stored gold and diamond card counts to the game server as a
 * "backupProfileData" extension request. It does this once at Start and then every 30 seconds
 * while the component lives. Other code, such as Disconnector, can also call the static backup
 * directly and may pass counts that replace the stored ones. No request is sent while the stored
 * comm id is exactly "none".
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

using Sfs2X;
using Sfs2X.Requests;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;

public class BackupProfileData : MonoBehaviour
{
    void Start()
    {
        // Any coroutine with this name already started on this component is stopped first, so only
        // one backup loop runs on it.
        StopCoroutine("backupCoroutine");
        StartCoroutine("backupCoroutine");
    }

    /// <summary>
    /// Each optional argument is used only when it has a value. For example, backup(12) sends 12
    /// gold cards plus whatever diamond count is stored in PlayerPrefs.
    /// </summary>
    public static void backup(int? goldCardOpt = null, int? diamondCardOpt = null)
    {
        ISFSObject obj = new SFSObject();

        int goldCardCount = goldCardOpt.HasValue ? goldCardOpt.Value : PlayerPrefs.GetInt("currentGoldCardPrefs");
        Debug.Log("gold cards before backup: " + goldCardCount);
        int diamondCardCount = diamondCardOpt.HasValue ? diamondCardOpt.Value : PlayerPrefs.GetInt("currentDiamondCardPrefs");

        string commId = PlayerPrefs.GetString("commId_prefs");
        // The check is an exact string comparison against "none", so any other stored value,
        // including a missing one, goes on to the send.
        if (commId != "none")
        {
            obj.PutInt("goldCards", goldCardCount);
            obj.PutInt("diamondCards", diamondCardCount);
            obj.PutUtfString("usrId", commId);
        	SmartFox smartFox = ConnectionManagerUtility.getSmartFoxConnection();
            smartFox.Send(new ExtensionRequest("backupProfileData", obj));
            Debug.Log("with commId prefs backed up!!!");
        }
        else
        {
            Debug.Log("Can't backup prefs withou commId");
        }
        
    }

    IEnumerator backupCoroutine()
    {
        // The loop never ends by itself; it stops only when the component or its GameObject is
        // disabled or destroyed.
        while (true){
            backup();
            yield return new WaitForSeconds(30);
        }
    }
}
