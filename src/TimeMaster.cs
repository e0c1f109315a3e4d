/*
 * Measures how many minutes the app was away. It saves the current time, as minutes since DateTime
 * tick zero, under the PlayerPrefs key "lastoffline" on quit, on pause, on focus loss or when
 * timeMasterSwitchScene is called, and Awake reads it back. Awake stores the gap in totalOffline
 * and its truncated value in the static intTotalOffline. Start then hands that integer to
 * elapsedTimeDelay on the ConcessionZone components of Zone7b and Zone8b. Resume and focus rerun
 * Awake through Invoke, which refreshes both fields but does not call Start again.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeMaster : MonoBehaviour
{
    public double totalOffline = 0.0f;
    public static int intTotalOffline;

    private bool paused;
    private bool focused;

    public GameObject Zone7b, Zone8b;

    void Awake()
    {
        string stringLastOffline = PlayerPrefs.GetString("lastoffline");

        // A missing key reads back as an empty string, so the first run returns here and
        // totalOffline stays 0.
        if (stringLastOffline == null || stringLastOffline.Length == 0)
        {
            return;
        }

        double doubleLastOffline = double.Parse(stringLastOffline);

        System.DateTime currentTimeUTC = System.DateTime.Now.ToUniversalTime();
        System.DateTime oldEpoch = new System.DateTime(0).ToUniversalTime();
        System.TimeSpan timeSinceOldEpoch = currentTimeUTC - oldEpoch;
        // Every save and every read use the same minute count, so the difference is the time away:
        // a saved 1000.0 and a current 1090.5 give totalOffline 90.5.
        double doubleCurrentTime = timeSinceOldEpoch.TotalMinutes;

        totalOffline = doubleCurrentTime - doubleLastOffline;
        // The cast truncates toward zero, so 90.5 becomes 90. A clock set back past the saved time
        // gives a negative value.
        intTotalOffline = (int)(doubleCurrentTime - doubleLastOffline);
        Debug.Log(intTotalOffline + "  TIME SPAN in min since last log");
    }

    void Start()
    {
        Zone7b.GetComponent<ConcessionZone>().elapsedTimeDelay(intTotalOffline);
        Zone8b.GetComponent<ConcessionZone>().elapsedTimeDelay(intTotalOffline);
    }

    void OnApplicationQuit()
    {
        System.DateTime currentTimeUTC = System.DateTime.Now.ToUniversalTime();
        System.DateTime oldEpoch = new System.DateTime(0).ToUniversalTime();
        System.TimeSpan timeSinceOldEpoch = currentTimeUTC - oldEpoch;
        double doubleCurrentTime = timeSinceOldEpoch.TotalMinutes;

        PlayerPrefs.SetString("lastoffline", doubleCurrentTime.ToString());
    }

    public void timeMasterSwitchScene()
    {
        System.DateTime currentTimeUTC = System.DateTime.Now.ToUniversalTime();
        System.DateTime oldEpoch = new System.DateTime(0).ToUniversalTime();
        System.TimeSpan timeSinceOldEpoch = currentTimeUTC - oldEpoch;
        double doubleCurrentTime = timeSinceOldEpoch.TotalMinutes;

        PlayerPrefs.SetString("lastoffline", doubleCurrentTime.ToString());
    }

    void OnApplicationPause(bool pauseStatus)
    {
        paused = pauseStatus;
        if (paused)
        {
            System.DateTime currentTimeUTC = System.DateTime.Now.ToUniversalTime();
            System.DateTime oldEpoch = new System.DateTime(0).ToUniversalTime();
            System.TimeSpan timeSinceOldEpoch = currentTimeUTC - oldEpoch;
            double doubleCurrentTime = timeSinceOldEpoch.TotalMinutes;

            PlayerPrefs.SetString("lastoffline", doubleCurrentTime.ToString());
        }

        else if (!paused)
        {
            Invoke("Awake", 0.09f);
        }
    }


    void OnApplicationFocus(bool hasFocus)
    {
        focused = hasFocus;
        if (focused)
        {
            Invoke("Awake", 0.03f);
        }

        else if (!focused)
        {
            System.DateTime currentTimeUTC = System.DateTime.Now.ToUniversalTime();
            System.DateTime oldEpoch = new System.DateTime(0).ToUniversalTime();
            System.TimeSpan timeSinceOldEpoch = currentTimeUTC - oldEpoch;
            double doubleCurrentTime = timeSinceOldEpoch.TotalMinutes;

            PlayerPrefs.SetString("lastoffline", doubleCurrentTime.ToString());
        }
    }
}
