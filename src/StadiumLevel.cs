/*
 * Holds the current stadium level's limits (max gold cards, level number, room types with counts,
 * and the numbers of rooms and concessions) and, when present, the same data for the next level,
 * filled from server ISFSObject payloads. The next-level values are nullable, and nextLevelExists
 * marks whether they are set. loadNextStadiumFromSFSObj sets them and unsetNextLevel clears them.
 * Create builds a new GameObject that carries the component and, by default, keeps it across scene
 * loads.
 */
using UnityEngine;
using System.Collections.Generic;

using Sfs2X.Entities.Data;

public class StadiumLevel : MonoBehaviour {
    
    public int maxGoldCards {
        get;
        private set;
    }
    public int level {
        get;
        private set;
    }
    public Dictionary<string, int> possibleRoomTypes {
        get;
        private set;
    }
    public int numRooms {
        get;
        private set;
    }
    public int numConcession {
        get;
        private set;
    }

    private bool _nextLevelExists = false;
    public bool nextLevelExists {
        get {
            return _nextLevelExists;
        }
        private set {
            _nextLevelExists = value;
        }
    }
    
    // are there any more upgrades allowable?
    
    public int? nextMaxGoldCards {
        get;
        private set;
    }
    public int? nextLevel {
        get;
        private set;
    }
    public Dictionary<string, int> nextPossibleRoomTypes {
        get;
        private set;
    }
    public int? nextNumRooms {
        get;
        private set;
    }
    public int? nextNumConcession {
        get;
        private set;
    }

    /// <summary>
    /// Reads the keys maxGoldCards, level, nRoom and nConssn, plus the nested availRooms object.
    /// </summary>
    public void loadStadiumFromSFSObj(ISFSObject stadiumSFSObj) {
        maxGoldCards = stadiumSFSObj.GetInt("maxGoldCards");
        level = stadiumSFSObj.GetInt("level");
        possibleRoomTypes = availableRoomsMapFromISFSObj(stadiumSFSObj);
        numRooms = stadiumSFSObj.GetInt("nRoom");
        numConcession = stadiumSFSObj.GetInt("nConssn");
    }

    public void loadNextStadiumFromSFSObj(ISFSObject stadiumSFSObj) {
        nextMaxGoldCards = stadiumSFSObj.GetInt("maxGoldCards");
        nextLevel = stadiumSFSObj.GetInt("level");
        nextPossibleRoomTypes = availableRoomsMapFromISFSObj(stadiumSFSObj);
        nextNumRooms = stadiumSFSObj.GetInt("nRoom");
        nextNumConcession = stadiumSFSObj.GetInt("nConssn");
        nextLevelExists = true;
    }

    /// <summary>
    /// Clears every next-level value back to null and marks that no next level exists.
    /// </summary>
    public void unsetNextLevel() {
        nextMaxGoldCards = null;
        nextLevel = null;
        nextPossibleRoomTypes = null;
        nextNumRooms = null;
        nextNumConcession = null;
        nextLevelExists = false;
    }

    /// <summary>
    /// sfsObj is optional; without it, every current-level value stays at its default (0 or null)
    /// until a later load.
    /// </summary>
    public static StadiumLevel Create(string gameObjName, ISFSObject sfsObj = null, bool persist = true) {
        GameObject go = new GameObject();
        go.name = gameObjName;
        StadiumLevel stadiumLevel = go.AddComponent<StadiumLevel>();
        if(sfsObj != null) {
            stadiumLevel.loadStadiumFromSFSObj(sfsObj);
        }

        if(persist) {
            // Keeps the stadium GameObject alive when a new scene loads, so the level data
            // outlives the scene that created it.
            DontDestroyOnLoad(go);
        }
        return stadiumLevel;
    }

    /// <summary>
    /// Builds a new dictionary with one entry per key of the nested availRooms object, each mapped
    /// to its int value.
    /// </summary>
    private Dictionary<string, int> availableRoomsMapFromISFSObj(ISFSObject sfsObj) {
        Dictionary<string, int> RoomTypes = new Dictionary<string, int>();
        ISFSObject availRooms = sfsObj.GetSFSObject("availRooms");
        foreach (string key in availRooms.GetKeys())
        {
        RoomTypes[key] = availRooms.GetInt(key);
        Debug.Log("key: " + key + " val " + availRooms.GetInt(key));
        }
        return RoomTypes;
    }
}
