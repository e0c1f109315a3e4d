/*
 * Binds one player's scene object to its saved data and energy. pullFromPrefs loads the data under
 * the transform name, sets the sprite and name label, and rebuilds energy. saveToPrefs writes both
 * back under that name when the zone factory raises its save event. The location methods switch
 * the timer direction and the overlay index.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerMono : MonoBehaviour {



  private bool focused;
  private bool paused;

  private string thisObjectName;

  //This is the player's current location
  private string location;


  private int timeEnergyModifier;

  public Animator Overlay;
  public GameObject playerOverlay;

  public PlayerEnergy energy; 
  public PlayerData playerObj;

  public Text playerText;


  private void Awake()
  {
    this.playerObj = new PlayerData();
  }

  public void pullFromPrefs(IPrefsXWrapper prefsXWrapper){
    // Prefs keys are built from the transform name, so renaming the object points it at different
    // saved data.
    this.thisObjectName = transform.name;    
    playerObj.Load(this.thisObjectName, prefsXWrapper);
    Debug.Log (playerObj.GetImageName () + ": is this players image id");
    // A player with no image name is hidden. A second check one second later hides it again if the
    // name is still empty.
    if (playerObj.GetImageName () == string.Empty || playerObj.GetImageName () == null) {
        Debug.Log("This fired because playerObj name was empty/null ->" + playerObj.GetImageName ());
        this.gameObject.SetActive (false);
        Invoke("GhostHexFix", 1);
    }
    if(playerOverlay != null && Resources.Load<Sprite>("Images/" + playerObj.GetImageName()) != null)
    {
      playerOverlay.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/" + playerObj.GetImageName());
    }
    if(playerText != null)
    {
        playerText.text = playerObj.GetPlayerName();
    }
      //Start Energy Idle at wherever player left off
    energy = new PlayerEnergy(prefsXWrapper.GetInt(thisObjectName + "Energy", 500), this.Overlay);
    Debug.Log(prefsXWrapper.GetInt(thisObjectName + "Energy", 500), this.Overlay);
  }

  void GhostHexFix()
  {
        if (playerObj.GetImageName() == string.Empty || playerObj.GetImageName() == null) {
            Debug.Log("This fired because playerObj name was empty/null ->" + playerObj.GetImageName());
            this.gameObject.SetActive(false);
        }
  }

  public void saveToPrefs(object sender, ZoneFactory.SaveZoneEventArgs eventArgs){
    IPrefsXWrapper prefsXWrapper = eventArgs.prefsXWrapper;
    Debug.Log("this saved here!!!!");
    this.thisObjectName = transform.name;
     prefsXWrapper.SetInt(thisObjectName + "Energy", energy.Amount);
    
    this.playerObj.Save(this.thisObjectName, prefsXWrapper);
  }

  public void SetNewPlayerLocation(string loc,Transform newParent){
    this.playerObj.SetCurrentLocation(loc);
    this.transform.SetParent(newParent);
  }

  /// <summary>
  /// While training, energy drains once per timer tick. The 0.9 speed holds until a tick lowers
  /// energy and sets the speed by band.
  /// </summary>
  public void startTraining(Timer timer)
  {
    energy.subscribe(timer, false);
    this.Overlay.speed = 0.9f;
    this.playerObj.SetCurrentlyTraining(true);
    this.Overlay.SetInteger("OverlayPlayerIndx",3);
  }
  public void inConcession()
  {
    energy.unsubscribe();
    this.Overlay.SetInteger("OverlayPlayerIndx",2);
   }
  /// <summary>
  /// In the locker, energy rises once per timer tick, up to the cap.
  /// </summary>
  public void inLocker(Timer timer){
    Debug.Log("---------------------------------------------------------------------------IN LOCKER");
    this.energy.subscribe(timer, true);
    this.Overlay.SetInteger("OverlayPlayerIndx",1);
  }
}
