/*
 * Holds one training session's state, built from values passed in or from a SmartFoxServer object,
 * and turns its start time into whole minutes trained.
 */
using Sfs2X.Entities.Data;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class TrainingTracker
{
    public int ModifierLevel { get; private set; }
    public string ScoreType { get; private set; }
    public long StartTrainingTime { get; private set; }
    public bool CurrentlyTraining { get; private set; }

    public TrainingTracker(int modifierLevel, string scoreType, long startTrainingTime, bool currentlyTraining)
    {
        this.ModifierLevel = modifierLevel;
        this.ScoreType = scoreType;
        this.StartTrainingTime = startTrainingTime;
        this.CurrentlyTraining = currentlyTraining;
    }

    public TrainingTracker(ISFSObject sfsObj)
    {
        this.ModifierLevel = sfsObj.GetInt("modifierLevel");
        this.ScoreType = sfsObj.GetUtfString("scoreType");
        this.StartTrainingTime = sfsObj.GetLong("startTrainingTime");
        this.CurrentlyTraining = sfsObj.GetBool("currentlyTraining");
    }

    /// <summary>
    /// Each top-level key of sfsObj names a nested object holding one tracker, and that key becomes
    /// the dictionary key.
    /// </summary>
    public static Dictionary<string, TrainingTracker> createTrackerDictFromSFSObj(ISFSObject sfsObj)
    {
        Dictionary<string, TrainingTracker> trainTrackDict = new Dictionary<string, TrainingTracker>();
        string[] trackerKeys = sfsObj.GetKeys();
        foreach (string key in trackerKeys)
        {
            trainTrackDict.Add(key, new TrainingTracker(sfsObj.GetSFSObject(key)));
        }
        return trainTrackDict;
    }

    /// <summary>
    /// Both times are in milliseconds, and a start later than now gives 0. From start 1,000 to now
    /// 151,000 the delta is 150,000 ms, which division by 60,000 truncates to 2 minutes.
    /// </summary>
    public int calculateMinutesTrained(long currentUTCMillis)
    {
        long delta = currentUTCMillis - this.StartTrainingTime;
        if (delta < 0)
        {
            return 0;
        }
        else
        {
            return (int) (delta / (1000 * 60));
        }
    }
}
