/*
 * Holds one concession room's counters (player cap, room level, occupant count, gold-card limit
 * and stored gold cards) and persists them in PlayerPrefs under keys built from the object name
 * passed to Load and Save. Fields read 0 until Load runs, so callers load before reading.
 * AddGoldCardContainer takes fractional card amounts and keeps only whole cards in the store,
 * carrying the fraction from one call to the next.
 */
using UnityEngine;

public class ConcessionSuper{
    private int roomPlayerContainerCap;
    private int concessionRoomLevel;
    private int containPlayerAmount;

    private int goldcardLimit;
    private int goldcardContainer;
    /// <summary>
    /// Carries the fractional part of added cards between calls. For non-negative input it stays
    /// between 0 and 1. It is not among the saved keys, so it starts at zero in each new instance.
    /// </summary>
    private float goldcardRemainder; //use to store remainder from float to have more accurate numbers

    /// <summary>
    /// Defaults when a key is missing: cap 1, level 1, occupant count 0, gold limit 5000 and stored
    /// cards 0.
    /// </summary>
    public void Load(string objectName) { //load everything to their respective prefs
        roomPlayerContainerCap = PlayerPrefs.GetInt(objectName + "ContainerCapPrefs", 1);
        concessionRoomLevel = PlayerPrefs.GetInt(objectName + "RoomLevelPrefs", 1);
        containPlayerAmount = PlayerPrefs.GetInt(objectName + "ContainsPlayer", 0);
        goldcardLimit = PlayerPrefs.GetInt(objectName + "GoldLimitPrefs", 5000);
        goldcardContainer = PlayerPrefs.GetInt(objectName + "GoldContainerPrefs", 0);
    }

    public void Save(string objectName) { //save all the values to thier respective keys within prefs
        PlayerPrefs.SetInt(objectName + "ContainerCapPrefs", roomPlayerContainerCap);
        PlayerPrefs.SetInt(objectName + "RoomLevelPrefs", concessionRoomLevel);
        PlayerPrefs.SetInt(objectName + "ContainsPlayer", containPlayerAmount);
        PlayerPrefs.SetInt(objectName + "GoldLimitPrefs", goldcardLimit);
        PlayerPrefs.SetInt(objectName + "GoldContainerPrefs", goldcardContainer);
    }

    public void SetRoomContainerCap(int roomContainerCapSetter) {
        roomPlayerContainerCap = roomContainerCapSetter;
    }

    public int GetRoomContainerCap() {
        return roomPlayerContainerCap;
    }

    public void SetContainPlayerAmount(int containPlayerAmountSetter) {
        containPlayerAmount = containPlayerAmountSetter;
    }

    public int GetContainPlayerAmount() {
        return containPlayerAmount;
    }

    public void SetGoldCardLimit(int goldcardLimitSetter) {
        goldcardLimit = goldcardLimitSetter;
    }

    public int GetGoldCardLimit() {
        return goldcardLimit;
    }

    public void SetConcessionLevel(int concessionLevelSetter) {
        concessionRoomLevel = concessionLevelSetter;
    }

    public int GetConcessionLevel() {
        return concessionRoomLevel;
    }

    public void SetGoldCardContainer(int goldcardContainerSetter) {
        goldcardContainer = goldcardContainerSetter;
    }

    public int GetGoldCardContainer() {
        return goldcardContainer;
    }

    /// <summary>
    /// Example: adding 9.375 three times gives +9 (carry .375), then +9 (carry .75), then +10,
    /// because the carry reaches 1.125, which adds a whole card and leaves .125.
    /// </summary>
    public void AddGoldCardContainer(float newCards) {
        goldcardRemainder += newCards - (int)newCards; 	//decimal portion of float prompts decimal to be stored
        goldcardContainer += (int)newCards + (int)goldcardRemainder; 		//full part of float
        goldcardRemainder = goldcardRemainder-(int)goldcardRemainder;
    }
}
