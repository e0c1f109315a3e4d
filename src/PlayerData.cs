/*
 * Holds one player's profile and training state, and moves it to and from a prefs store under keys
 * built from the given object name plus a fixed suffix. Load and Save use the same suffixes, so
 * data saved under one name reloads only under that name. Score-type levels live in a dictionary
 * keyed by short codes such as "Recpt" and "FG". Tier is derived from a stored rank during
 * loading.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerData {
  private string playerName;
  private string imageName;
  private string dbID;
  private string teamID;
  private string leagueID;
  private string position;
  /// <summary>
  /// Level for each score-type code. Load fills all five codes, and getModlvl adds a missing code
  /// with 0.
  /// </summary>
  private Dictionary<string, int> modlvls;
  private string currentLocation;
  private int timeTraining;
  private int timeTarget;
  private bool isCurrentlyTraining;
  private int trainingEnergyAmount = 500;
  /// <summary>
  /// Replaced on every Load, so the 9 holds only for an instance that was never loaded.
  /// </summary>
  private int tier = 9;

  public PlayerData(){
    this.modlvls = new Dictionary<string, int>();
  }

  /// <summary>
  /// Each missing key falls back to a default: empty strings for ids and names, 0 for levels and
  /// times, and "zone1z" for the location, which must name a zone the scene maps.
  /// </summary>
  public void Load(string objectName, IPrefsXWrapper prefsXWrapper){
    this.playerName = prefsXWrapper.GetString(objectName+"NamePrefs",string.Empty);
    this.imageName = prefsXWrapper.GetString (objectName + "IDPrefs", string.Empty);
    this.dbID = prefsXWrapper.GetString (objectName + "dbIDPrefs", string.Empty);
    this.teamID = prefsXWrapper.GetString (objectName + "teamIDPrefs", string.Empty);
    this.leagueID = prefsXWrapper.GetString (objectName + "leagueIDPrefs", string.Empty);
    this.setModlvl(prefsXWrapper.GetInt(objectName + "ReceptionValuePrefs",0),"Recpt");
    this.setModlvl(prefsXWrapper.GetInt(objectName + "FieldgoalValuePrefs",0),"FG");
    this.setModlvl(prefsXWrapper.GetInt(objectName + "ExtrapointValuePrefs",0),"XP");
    this.setModlvl(prefsXWrapper.GetInt(objectName + "PassingtouchValuePrefs",0),"PaTD");
    this.setModlvl(prefsXWrapper.GetInt(objectName + "RushingyardValuePrefs",0),"RuYd");
    this.currentLocation = prefsXWrapper.GetString (objectName + "LocationPrefs", "zone1z");
    // Training is stored as an int flag, and only 1 reads as true.
    this.isCurrentlyTraining = prefsXWrapper.GetInt (objectName + "currentlyTrainingPrefs", 0) == 1 ? true : false;
    this.timeTraining = prefsXWrapper.GetInt (objectName + "timeTrainingPrefs", 0);
    this.timeTarget = prefsXWrapper.GetInt (objectName + "timeTargetPrefs", 0);
    this.position = prefsXWrapper.GetString(objectName+"position", string.Empty);
    // Integer division groups ranks by tens. Ranks 1 to 10 give tier 0, rank 15 gives (15-1)/10 =
    // 1, and the default 900 gives 89.
    this.tier = (prefsXWrapper.GetInt(objectName+ "rank", 900) - 1) / 10;
  }

  /// <summary>
  /// Writes the same keys Load reads except the rank, so tier is not stored back.
  /// </summary>
  public void Save(string objectName, IPrefsXWrapper prefsXWrapper){
    prefsXWrapper.SetString(objectName + "NamePrefs", this.playerName);
    prefsXWrapper.SetString(objectName + "IDPrefs", this.imageName);
    prefsXWrapper.SetString(objectName + "dbIDPrefs", this.dbID);
    prefsXWrapper.SetString(objectName + "teamIDPrefs", this.teamID);
    prefsXWrapper.SetString(objectName + "leagueIDPrefs", this.leagueID);
    prefsXWrapper.SetString(objectName + "LocationPrefs", this.currentLocation);
    prefsXWrapper.SetString(objectName + "position", this.position);
    prefsXWrapper.SetInt(objectName + "ReceptionValuePrefs", this.getModlvl("Recpt"));
    prefsXWrapper.SetInt(objectName + "FieldgoalValuePrefs", this.getModlvl("FG"));
    prefsXWrapper.SetInt(objectName + "ExtrapointValuePrefs", this.getModlvl("XP"));
    prefsXWrapper.SetInt(objectName + "PassingtouchValuePrefs", this.getModlvl("PaTD"));
    prefsXWrapper.SetInt(objectName + "RushingyardValuePrefs", this.getModlvl("RuYd"));
    prefsXWrapper.SetInt(objectName + "currentlyTrainingPrefs", this.isCurrentlyTraining ? 1 : 0);
    prefsXWrapper.SetInt (objectName + "timeTrainingPrefs", this.timeTraining);
    prefsXWrapper.SetInt (objectName + "timeTargetPrefs", this.timeTarget);
  }

  public int GetTier(){
    return this.tier;
  }

  public void SetPlayerName(string playerNameSetter){
      this.playerName = playerNameSetter;
  }

  public string GetPlayerName(){
      return this.playerName;
  }

  public void SetImageName(string playerIDSetter){
      this.imageName = playerIDSetter;
  }

  public string GetImageName(){
      return this.imageName;
  }

  public void SetCurrentLocation(string currentLocationSetter){
      this.currentLocation = currentLocationSetter;
  }

  public string GetCurrentLocation(){
      return this.currentLocation;
  }

  public void SetCurrentlyTraining(bool currentlyTrainingSetter){
      this.isCurrentlyTraining = currentlyTrainingSetter;
  }

  public bool GetCurrentlyTraining(){
      return this.isCurrentlyTraining;
  }

  public void SetTimeTraining(int timeTrainingSetter){
      this.timeTraining = timeTrainingSetter;
  }

  /// <summary>
  /// Adds to the stored total with no bounds, so a negative value counts down.
  /// </summary>
  public void AddTimeTraining(int timeTrainingAdder){
      this.timeTraining += timeTrainingAdder;
  }

  public int GetTimeTraining(){
      return this.timeTraining;
  }

  public void SetTimeTarget(int timeTargetSetter){
      this.timeTarget = timeTargetSetter;
  }

  public int GetTimeTarget(){
      return this.timeTarget;
  }

  /// <summary>
  /// Overwrites an existing code or adds a new one, so it never throws on a duplicate key.
  /// </summary>
  public void setModlvl(int modlvl, string scoreType)
  {
    if(modlvls.ContainsKey(scoreType))
    {
      this.modlvls[scoreType] = modlvl;
    } else
    {
      this.modlvls.Add(scoreType, modlvl);
    }
  }

  /// <summary>
  /// A miss returns 0 and also stores 0 for that code, so later lookups find it present.
  /// </summary>
  public int getModlvl(string scoreType)
  {
    int modlvlInt;
    if(!this.modlvls.TryGetValue(scoreType, out modlvlInt))
    {
      modlvlInt = 0;
      this.modlvls.Add(scoreType, 0);
    }
    return modlvlInt;
  }
  public string getPosition(){
  return this.position;
  }

  public string getTeamId(){
  return this.teamID;
  }
  public void setTeamID(string teamID){
    this.teamID = teamID;
  }

  public string getLeagueID(){
    return this.leagueID;
  }
  public void setLeagueID(string leagueID){
    this.leagueID = leagueID;
  }
  public string getDBID(){
  return this.dbID;
  }
  public void setDBID(string dbID){
    this.dbID = dbID;
  }
}
