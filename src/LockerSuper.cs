/*
 * Holds one locker's level, full-flag string, week-reset value, player limit and player count. All
 * but the player limit are stored in PlayerPrefs under keys built from the object name passed to
 * Load and Save.
 */
using UnityEngine;

public class LockerSuper{
    private int lockerLevel;
    /// <summary>
    /// Neither loaded nor saved, so it stays 0 until SetPlayerLimit is called.
    /// </summary>
    private int playerLimit;
    private string lockerFull;

    private int playerCount;
    private int newWeekReset;

    public void Load(string objectName) { //load everything to their respective prefs
        // Missing keys default to level 1, week reset 1 and player count 0, and the full flag
        // defaults to an empty string.
        lockerLevel = PlayerPrefs.GetInt(objectName + "LevelPrefs", 1);
        lockerFull = PlayerPrefs.GetString(objectName + "FullPrefs", string.Empty);
        newWeekReset = PlayerPrefs.GetInt(objectName + "WeekResetPrefs", 1);
        playerCount = PlayerPrefs.GetInt(objectName + "PlayerCountPrefs", 0);
    }

    public void Save(string objectName) { //save all the values to thier respective keys within prefs
        PlayerPrefs.SetInt(objectName + "LevelPrefs", lockerLevel);
        PlayerPrefs.SetString(objectName + "FullPrefs", lockerFull);
        PlayerPrefs.SetInt(objectName + "WeekResetPrefs", newWeekReset);
        PlayerPrefs.SetInt(objectName + "PlayerCountPrefs", playerCount);
    }

    //Locker level
    public void SetLockerLevel(int lockerLevelSetter) {
        lockerLevel = lockerLevelSetter;
    }

    public int GetLockerLevel() {
        return lockerLevel;
    }

    public void SetLockerFull(string lockerFullSetter) {
        lockerFull = lockerFullSetter;
    }

    public string GetLockerFull() {
        return lockerFull;
    }

    public void SetPlayerLimit(int playerLimitSetter) {
        playerLimit = playerLimitSetter;
    }

    public int GetPlayerLimit() {
        return playerLimit;
    }

    public void SetWeekReset(int weekResetSetter) {
        newWeekReset = weekResetSetter;
    }

    public int GetWeekReset() {
        return newWeekReset;
    }

    public void SetPlayerCount(int playerCountSetter) {
        playerCount = playerCountSetter;
    }

    public int GetPlayerCount() {
        return playerCount;
    }

    /// <summary>
    /// Adds to the current count; a negative argument lowers it, and no lower bound is applied.
    /// </summary>
    public void AddPlayerCount(int playerCountAdder) {
        playerCount += playerCountAdder;
    }
}
