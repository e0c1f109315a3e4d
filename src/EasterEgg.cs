/*
 * Counts taps on two hidden triggers, and the first tap of each starts a coroutine that clears
 * that counter. Within five seconds, the seventh card tap and each later one add 10000 gold cards.
 * Within seven seconds, the tenth reset tap deletes all prefs, drops the server connection and
 * loads the connect scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Sfs2X;

public class EasterEgg : MonoBehaviour {
  public Wallet WalletScript;
  private int tapCount;
  private int tap2Count;

  private SmartFox sfs;

  private void Start() {
    sfs = ConnectionManagerUtility.getSmartFoxConnection();  
  }

  public void cardTap() {
    if(tapCount == 0){
      StartCoroutine("countReset");
    }
    tapCount++;
    if(tapCount > 6){
      WalletScript.AddGoldCardAmount(10000);
    }
    Debug.Log(tapCount);
  }

  public void ResetPrefsTap(){
    if(tap2Count == 0){
      StartCoroutine("count2Reset");
    }
    tap2Count++;
    if(tap2Count > 9){
      PlayerPrefs.DeleteAll();
      sfs.Disconnect();
      sfs.KillConnection();
      SceneManager.LoadScene("ConnectScene");
    }
    Debug.Log(tap2Count);
  }

  IEnumerator countReset(){
    yield return new WaitForSeconds(5f);
    tapCount = 0;
    StopCoroutine("countReset");
  }

  IEnumerator count2Reset(){
    yield return new WaitForSeconds(7f);
    tap2Count = 0;
    StopCoroutine("count2Reset");
  }
}
