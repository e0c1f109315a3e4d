/*
 * Builds the stadium scene from saved prefs at startup, and saves it when the app quits, pauses or
 * loses focus. Awake zeroes the room counters, then loads in a fixed order: stadium model,
 * scoreboard, zone maps with any saved rooms, and finally players. Players come last because each
 * looks up its saved location in the zone map. Every loaded player and room subscribes to
 * saveEvent, and Save raises it with the shared prefs wrapper before flushing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ZoneFactory : MonoBehaviour {
  /// <summary>
  /// Each subscriber writes its own keys through the wrapper passed in the args. A handler added
  /// more than once runs once per addition.
  /// </summary>
  public event EventHandler<SaveZoneEventArgs> saveEvent;
  public class SaveZoneEventArgs : EventArgs {
    public SaveZoneEventArgs(IPrefsXWrapper _prefsXWrapper) {
      prefsXWrapper = _prefsXWrapper;
    }
    public IPrefsXWrapper prefsXWrapper { get; private set; }
  }
  public ShopLogicv2 ShopScript;

  [Header("Stadium Level GO's")]
  public GameObject StadiumLevel1GO;
  public GameObject StadiumLevel2GO;
  public GameObject StadiumLevel3GO;

  [Header("Standard Stadium ZonePanels")]
  public GameObject[] StandardStadium1ZonePanels;
  public GameObject[] StandardStadium2ZonePanels;
  public GameObject[] StandardStadium3ZonePanels;

  [Header("Custom Stadium ZonePanels")]
  public GameObject[] CustomStadium1ZonePanels;
  public GameObject[] CustomStadium2ZonePanels;
  public GameObject[] CustomStadium3ZonePanels;

  [Header("Standard Stadium 3D Zones")]
  public GameObject[] StandardStadium1Zones3D;
  public GameObject[] StandardStadium2Zones3D;
  public GameObject[] StandardStadium3Zones3D;

  [Header("Custom Stadium 3D Zones")]
  public GameObject[] CustomStadium1Zones3D;
  public GameObject[] CustomStadium2Zones3D;
  public GameObject[] CustomStadium3Zones3D;

  [Header("Stadium ZonePrefs")]
  public string[] stadium1ZonePrefs;
  public string[] stadium2ZonePrefs;
  public string[] stadium3ZonePrefs;

  [Header("Players")]
  public GameObject[] players;

  [Header("Stadium Objects")]
  public GameObject ScoreboardGO;
  [Header("Stadium Parent Zones (don't include standard zones)")]
  public GameObject[] lvl2parentZones;
  public GameObject[] lvl3parentZones;

  [Header("Stadium Concession Models")]
  public GameObject L1ConcessionModel;
  public GameObject L2ConcessionModel;

  [Header("Stadium Gold Notification")]
  public GameObject lvl1Notification7b;
  public GameObject lvl2Notification7b;
  public GameObject lvl1Notification8b;
  public GameObject lvl2Notification8b;

  [Header("Stadium Concession Highlight")]
  public GameObject lvl1highlight;
  public GameObject lvl2highlight;

  private bool paused;
  private bool focused;

  private bool scoreboardActive;
  private StadiumLevel stadiumLevel;

  //Dictionary containing the zone name as the key, and the zone panel as the value
  private Dictionary<string, GameObject> zoneMap;
  /// <summary>
  /// Maps each zone name, in lower case, to the zone's 3D object. The distributor fills it
  /// alongside zoneMap.
  /// </summary>
  private Dictionary<string, GameObject> zone3dMap;
  public IPrefsXWrapper prefsXWrapper;
  private DataLoader dataLoader;

  /// <summary>
  /// Static, so every instance shares it and it survives scene loads until Awake zeroes it.
  /// </summary>
  public static int totalRoomsBuilt;


  private void Awake() {
    dataLoader = DataLoader.instance;
    prefsXWrapper = gameObject.AddComponent<PrefsXWrapper>();
    // The chained assignment sets all six counters to 0 before any saved room is loaded and
    // counted.
    totalRoomsBuilt = ShopLogicv2.recCount = ShopLogicv2.xpCount = ShopLogicv2.ruydCount = ShopLogicv2.patdCount = ShopLogicv2.fgCount = 0;
    ZoneFactoryLoad();
  }

  public void ZoneFactoryLoad()
  {
    // The level comes from a scene object that must be named StadiumLevel.
    stadiumLevel = GameObject.Find("StadiumLevel").GetComponent<StadiumLevel>();
    Debug.Log(stadiumLevel.level + " what level the factory thinks it should make");

    StadiumModelSpawner (stadiumLevel.level);
    ScoreboardSpawner(prefsXWrapper.GetBool("scoreboardBuilt",false));
    StadiumLevelDistributor(stadiumLevel.level);
    PlayerSpawner(players);
  }




  //takes a level int and tells which zones to activate that correspond to the prefs for them
  private void StadiumLevelDistributor(int stadiumLevelSetter){
    // The maps are rebuilt on each call. A level outside 1 to 3 leaves them empty, so no player
    // location can be found.
    this.zoneMap = new Dictionary<string, GameObject>();
    this.zone3dMap = new Dictionary<string, GameObject>();
    if(stadiumLevelSetter == 1){
        StandardZonePanelCheck(StandardStadium1ZonePanels);
        StandardZone3DCheck(StandardStadium1Zones3D);
        CustomZonePanelCheck(stadium1ZonePrefs,CustomStadium1ZonePanels);
        Custom3DZonesCheck(stadium1ZonePrefs,CustomStadium1Zones3D);
        UpdateShop(CustomStadium1Zones3D);
    }
    if(stadiumLevelSetter == 2){
        Debug.Log("this fired");
        StandardZonePanelCheck(StandardStadium2ZonePanels);
        StandardZone3DCheck(StandardStadium2Zones3D);
        CustomZonePanelCheck(stadium2ZonePrefs,CustomStadium2ZonePanels);
        Custom3DZonesCheck(stadium2ZonePrefs,CustomStadium2Zones3D);
        UpdateShop(CustomStadium2Zones3D);
    }
    if(stadiumLevelSetter == 3){
      Debug.Log("this fired");
      StandardZonePanelCheck(StandardStadium3ZonePanels);
      StandardZone3DCheck(StandardStadium3Zones3D);
      CustomZonePanelCheck(stadium3ZonePrefs,CustomStadium3ZonePanels);
      Custom3DZonesCheck(stadium3ZonePrefs,CustomStadium3Zones3D);
      UpdateShop(CustomStadium3Zones3D);
    }
  }

  /// <summary>
  /// Standard zones are always shown and mapped. Dictionary.Add throws if two zones share a name
  /// once lowered, for example Zone1 and zone1.
  /// </summary>
  private void StandardZonePanelCheck(GameObject[] standardStadiumZonePanels)
  {
    foreach(GameObject zone in standardStadiumZonePanels){
       zone.SetActive(true);
       zoneMap.Add(zone.name.ToLower(),zone);
    }
  }

  private void StandardZone3DCheck(GameObject[] standardStadium3DZones)
  {
    foreach(GameObject zone in standardStadium3DZones){
        zone.SetActive(true);
        zone3dMap.Add(zone.name.ToLower(),zone);
    }
  }

  //takes the prefs and change index custom zones based on those values.
  private void CustomZonePanelCheck(string[] zonePrefs, GameObject[] customZonePanels)
  {
    // Pairs prefs key i with panel i up to the shorter array. Extra entries in the longer array
    // are neither mapped nor shown.
    for(int i = 0; i < Mathf.Min(zonePrefs.Length,customZonePanels.Length); i++){
      this.zoneMap.Add(customZonePanels [i].name.ToLower(),customZonePanels[i]);
        // A slot with no saved room type is hidden but still mapped, so createNewTrainingRoom can
        // find it and show it later.
        if (prefsXWrapper.GetString (zonePrefs [i], string.Empty) == string.Empty || prefsXWrapper.GetString (zonePrefs [i], string.Empty) == null) {
            customZonePanels[i].SetActive (false);
        }
        else{
          customZonePanels[i].SetActive (true);
          string roomType = prefsXWrapper.GetString (zonePrefs [i], string.Empty);
          if(roomType!=string.Empty){
              // Restores the saved room on this panel, adding a TrainingRoom if the panel has
              // none.
              loadTrainingRoom (customZonePanels [i]);
          }
        }
    }
  }

  /// <summary>
  /// Uses the same pairing as the panel check, but shows the room model named by the saved short
  /// code instead of a panel.
  /// </summary>
  private void Custom3DZonesCheck(string[] zonePrefs, GameObject[] custom3DZones){
    for(int i = 0; i < Mathf.Min(zonePrefs.Length,custom3DZones.Length); i++){
      string roomType = prefsXWrapper.GetString (zonePrefs [i], string.Empty);
      Debug.Log(roomType);
      this.zone3dMap.Add(custom3DZones [i].name.ToLower(),custom3DZones[i]);
      if (roomType == string.Empty || roomType == null) {
        Debug.Log(custom3DZones[i] + " is empty");
      }else{
        activateTrainingRoom3dZone(roomType, custom3DZones[i],false);
        Debug.Log(roomType + " in " + custom3DZones[i] + " has been turned on");
      }
    }
  }

  /// <summary>
  /// Short codes such as FG become child names such as fieldGoal before the lookup. An unknown code
  /// becomes an empty string.
  /// </summary>
  private void activateTrainingRoom3dZone(string roomType, GameObject zoneGObj, bool typeInLongForm = true){
    if(!typeInLongForm){
        string roomTypeLong = string.Empty;
        switch (roomType){
          case "Recpt":
            roomTypeLong = "reception";
            break;
          case "XP":
            roomTypeLong = "extraPoint";
            break;
          case "PaTD":
            roomTypeLong = "passingTouch";
            break;
          case "RuYd":
            roomTypeLong = "rushingYard";
            break;
          case "FG":
            roomTypeLong = "fieldGoal";
            break;
        }
        roomType = roomTypeLong;
    }
    // Expects a Rooms child holding one object per room type, plus an Override object that is
    // hidden once a room is shown.
    zoneGObj.transform.Find("Rooms").transform.Find(roomType).gameObject.SetActive(true);
    zoneGObj.transform.Find("Override").gameObject.SetActive(false);
  }

  private void PlayerSpawner(GameObject[] players){
      // Each player is activated before pullFromPrefs, which may hide it again if its image name
      // is empty.
      foreach(GameObject go in players){
          go.SetActive(true);
          PlayerMono playerMono = go.GetComponent<PlayerMono>();
          playerMono.pullFromPrefs(prefsXWrapper);
          Debug.Log(playerMono.playerObj.GetCurrentLocation().ToLower());
          // Locations are matched in lower case, so a saved Zone1Z finds the zone mapped as
          // zone1z. A location not in the map throws KeyNotFoundException.
          GameObject parentZone = this.zoneMap[playerMono.playerObj.GetCurrentLocation().ToLower()];
          TrainingRoom trainingRoom = parentZone.GetComponent<TrainingRoom>();
          if(trainingRoom != null){
            // In a room zone the room loads the player with prefs. Other zones take the player
            // through IPlayerContainer.
            trainingRoom.loadPlayer(playerMono, null, null, prefsXWrapper);
          }else{
            parentZone.GetComponent<IPlayerContainer>().placePlayer(playerMono);
          }
          this.saveEvent += playerMono.saveToPrefs;
      }
  }

  /// <summary>
  /// Level 3 also turns on the level 2 parent zones and uses the level 2 concession model,
  /// notifications and highlight. Level 1 leaves those objects as the scene set them.
  /// </summary>
  private void StadiumModelSpawner(int stadiumLvl){
    if(stadiumLvl==1){
        StadiumLevel1GO.SetActive(true);
        StadiumLevel2GO.SetActive(false);
    }else if(stadiumLvl==2){
        StadiumLevel2GO.SetActive(true);
        StadiumLevel1GO.SetActive(false);
        foreach(var zone in lvl2parentZones)
        {
          zone.SetActive(true);
        }
        L1ConcessionModel.SetActive(false);
        L2ConcessionModel.SetActive(true);
        lvl1Notification7b.SetActive(false);
        lvl2Notification7b.SetActive(true);
        lvl1Notification8b.SetActive(false);
        lvl2Notification8b.SetActive(true);
        lvl1highlight.SetActive(false);
        lvl2highlight.SetActive(true);
    }else if(stadiumLvl==3){
        StadiumLevel3GO.SetActive(true);
        StadiumLevel2GO.SetActive(false);
        StadiumLevel1GO.SetActive(false);
        foreach(var zone2 in lvl2parentZones)
        {
          zone2.SetActive(true);
        }
        foreach(var zone3 in lvl3parentZones)
        {
          zone3.SetActive(true);
        }
        L1ConcessionModel.SetActive(false);
        L2ConcessionModel.SetActive(true);
        lvl1Notification7b.SetActive(false);
        lvl2Notification7b.SetActive(true);
        lvl1Notification8b.SetActive(false);
        lvl2Notification8b.SetActive(true);
        lvl1highlight.SetActive(false);
        lvl1highlight.SetActive(false);
        lvl2highlight.SetActive(true);
        lvl2highlight.SetActive(true);
    }
  }

  /// <summary>
  /// Also records the flag, so Save writes it back under scoreboardBuilt.
  /// </summary>
  public void ScoreboardSpawner(bool sbActive){
    ScoreboardGO.SetActive(sbActive);
    this.scoreboardActive = sbActive;
  }

  private void UpdateShop(GameObject[] stadiumZones3D){
    List<Button> buttons = new List<Button>();
    foreach(GameObject zoneGObj in stadiumZones3D){
      // Each 3D zone needs an Override/Build child with a Button. The list keeps the zones' order.
      GameObject buildButtonGObj = zoneGObj.transform.Find("Override").Find("Build").gameObject;
      buttons.Add(buildButtonGObj.GetComponent<Button>());
    }
    string[] thisStadiumZones;
    if(stadiumLevel.level == 1){
      thisStadiumZones = stadium1ZonePrefs;
    }else if(stadiumLevel.level == 2){
      thisStadiumZones = stadium2ZonePrefs;
    }else{
      thisStadiumZones = stadium3ZonePrefs;
    }
    ShopScript.updateShop(buttons,stadiumLevel,thisStadiumZones);
  }

  public void createNewTrainingRoom(string scoreType, string location){
    // The location must already be mapped. The panel is shown even if it was hidden for having no
    // saved room.
    GameObject parentZone = this.zoneMap[location.ToLower()];
    parentZone.SetActive(true);
    createTrainingRoom(scoreType,parentZone);
    activateTrainingRoom3dZone(scoreType,this.zone3dMap[location.ToLower()],false);
    // Stored under the lowered location plus RoomTypePrefs, so location Zone3 writes
    // zone3RoomTypePrefs.
    prefsXWrapper.SetString(location.ToLower()+"RoomTypePrefs",scoreType);
    totalRoomsBuilt++;
  }

  /// <summary>
  /// An existing TrainingRoom is only resubscribed. Otherwise one is added, built with a backend
  /// bound to the shared SmartFox connection, and subscribed.
  /// </summary>
  public void createTrainingRoom(string scoreType, GameObject parent){
    if(parent.GetComponent<TrainingRoom>() != null){
      this.saveEvent += parent.GetComponent<TrainingRoom>().saveToPrefs;
      return;
    }
    parent.AddComponent<TrainingRoom>();
    TrainingRoom trainingRoom = parent.GetComponent<TrainingRoom>();
    TRBackendBehaviour trb = new TRBackendBehaviour(trainingRoom, scoreType, ConnectionManagerUtility.getSmartFoxConnection());
    trainingRoom.build(scoreType, parent.name, trb);
    this.saveEvent += trainingRoom.saveToPrefs;
  }

  /// <summary>
  /// Unlike the existing-room branch, a fresh load increments totalRoomsBuilt; Awake zeroes the
  /// counters, so a stadium scene counts its rooms from none.
  /// </summary>
  public void loadTrainingRoom(GameObject parent){
    if(parent.GetComponent<TrainingRoom>() != null){
        this.saveEvent += parent.GetComponent<TrainingRoom>().saveToPrefs;
        return;
    }
    parent.AddComponent<TrainingRoom>();
    TrainingRoom trainingRoom = parent.GetComponent<TrainingRoom>();
    Debug.Log("loading training room in " + parent.name);
    // Unlike createTrainingRoom, the room's state comes from prefs rather than build, and no
    // backend is made here.
    trainingRoom.pullFromPrefs(prefsXWrapper);
    this.saveEvent += trainingRoom.saveToPrefs;
    totalRoomsBuilt++;
  }

  /// <summary>
  /// The flush comes last, so writes made by the save handlers are included.
  /// </summary>
  public void Save(){
    prefsXWrapper.SetBool("scoreboardBuilt",this.scoreboardActive);
    if(saveEvent != null)
    {
       saveEvent(this, new SaveZoneEventArgs(prefsXWrapper));
    }
    prefsXWrapper.Save();
  }

  void OnApplicationQuit(){
    Save();
  }

  void OnApplicationPause(bool pauseStatus){
    this.paused = pauseStatus;
    // Going to the background saves, and resuming does nothing.
    if (paused){
        Save();
    }
    else if (!paused){
    }
  }

  void OnApplicationFocus(bool hasFocus){
    this.focused = hasFocus;
  if (focused){
  }
  else if (!focused){
      // Losing focus also saves, so one trip to the background can save more than once.
      Save();
  }
  }
}
