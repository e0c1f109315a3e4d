/*
 * Runs timed progress for zones 7a, 8a, 9a and 10a, and a repeating income tick for zone B,
 * through static fields shared with ZoneManager, PlayerStadiumManager and TrainingManager. Start
 * loads each zone's stopped flag from PlayerPrefs and starts boolUpdate. Every half second
 * boolUpdate calls zoneMilestone to pick each zone's cap and start cost from its current time,
 * then starts or stops that zone's timer coroutine to match its flag. A running timer adds 0.025
 * to its zone time every 1.5 seconds and sets the flag to 1 when it reaches the cap. The flags are
 * saved on quit, pause and focus loss, and on resume or focus they are reloaded and boolUpdate is
 * restarted.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class TimerMaster : MonoBehaviour
{
    public ZoneManager ZoneManagerScript;
    public PlayerStadiumManager PlayerStadiumScript;
    public TrainingManager TrainingManagerScript;

    /// <summary>
    /// Hold the last pause and focus states passed in by Unity; the branches below read them right
    /// after they are set.
    /// </summary>
    private bool paused;
    private bool focused;
    
    public GameObject Zone7aCollect, Zone9aCollect, Zone11aCollect;
    public GameObject Zone8aCollect, Zone10aCollect, Zone12aCollect;
    public GameObject Zone13aCollect, Zone14aCollect, Zone9bCollect;
    public GameObject Zone11bCollect, Zone10bCollect, Zone12bCollect;
    public GameObject Zone5aCollect, Zone6aCollect, Zone7bCollect;
    public GameObject Zone8bCollect, Zone13bCollect, Zone14bCollect;
    /// <summary>
    /// Switched on at each zone B tick by zoneBConTimer.
    /// </summary>
    public GameObject ZoneBCollect;

    public GameObject Zone7aNotif, Zone9aNotif, Zone11aNotif;
    public GameObject Zone8aNotif, Zone10aNotif, Zone12aNotif;
    public GameObject Zone13aNotif, Zone14aNotif, Zone9bNotif;
    public GameObject Zone11bNotif, Zone10bNotif, Zone12bNotif;
    public GameObject Zone5aNotif, Zone6aNotif, Zone7bNotif;
    public GameObject Zone8bNotif, Zone13bNotif, Zone14bNotif;
    public GameObject ZoneBNotif;

    double p7aValue, p9aValue, p11aValue;
    double p8aValue, p10aValue, p12aValue;
    double p13aValue, p14aValue, p9bValue;
    double p11bValue, p10bValue, p12bValue;
    double p5aValue, p6aValue, p7bValue;
    double p8bValue, p13bValue, p14bValue;

    public static bool zone7aTimerOn, zone8aTimerOn;
    public static bool zone9aTimerOn, zone10aTimerOn;

    /// <summary>
    /// True while a zone's timer coroutine runs. It is set at the coroutine's start and cleared
    /// only by boolUpdate when it stops that coroutine, so boolUpdate never starts a second copy.
    /// </summary>
    bool zone7aTimerActive, zone8aTimerActive;
    bool zone9aTimerActive, zone10aTimerActive;

    /// <summary>
    /// Per-zone stopped flag: 1 means the timer is stopped and 0 asks boolUpdate to run it. A timer
    /// sets it back to 1 at its cap, and this is the value saved to PlayerPrefs.
    /// </summary>
    public static int timerStoped7a, timerStoped8a;
    public static int timerStoped9a, timerStoped10a;

    /// <summary>
    /// Last values read from PlayerPrefs; they are only copied into the static flags.
    /// </summary>
    int timerStoped7aPrefs, timerStoped8aPrefs;
    int timerStoped9aPrefs, timerStoped10aPrefs;

    /// <summary>
    /// Cost set by zoneMilestone for the zone's current tier: 500, 1500, 3000, 6000 or 12000, and 0
    /// past the last milestone.
    /// </summary>
    public static int zone7aStartGoldCost, zone8aStartGoldCost;
    public static int zone9aStartGoldCost, zone10aStartGoldCost;

    public double timeOnline;

    void Start()
    {
        // The default of 1 means a fresh install starts with every zone timer stopped.
        timerStoped7aPrefs = PlayerPrefs.GetInt("timerStoped7aPrefs", 1);
        timerStoped7a = timerStoped7aPrefs;

        timerStoped8aPrefs = PlayerPrefs.GetInt("timerStoped8aPrefs", 1);
        timerStoped8a = timerStoped8aPrefs;

        timerStoped9aPrefs = PlayerPrefs.GetInt("timerStoped9aPrefs", 1);
        timerStoped9a = timerStoped9aPrefs;

        timerStoped10aPrefs = PlayerPrefs.GetInt("timerStoped10aPrefs", 1);
        timerStoped10a = timerStoped10aPrefs;

        StopCoroutine("zone7aTimer");
        StopCoroutine("zone8aTimer");
        StopCoroutine("zone9aTimer");
        StopCoroutine("zone10aTimer");
        StopCoroutine("zone11aTimer");
        StopCoroutine("zone12aTimer");
        StopCoroutine("zone13aTimer");
        StopCoroutine("zone14aTimer");
        StopCoroutine("zone9bTimer");
        StopCoroutine("zone11bTimer");
        StopCoroutine("zone10bTimer");
        StopCoroutine("zone12bTimer");
        StopCoroutine("zone5aTimer");
        StopCoroutine("zone6aTimer");
        StopCoroutine("zone7bTimer");
        StopCoroutine("zone8bTimer");
        StopCoroutine("zone13bTimer");
        StopCoroutine("zone14bTimer");
        StopCoroutine("zoneBConTimer");
        // Stopping by name before starting leaves a single boolUpdate loop. The string form is
        // used because StopCoroutine by name only stops coroutines that were started by name.
        StopCoroutine("boolUpdate");
        StartCoroutine("boolUpdate");
    }

    /// <summary>
    /// Ticks first 7 seconds after starting, then every 10 seconds, until stopzoneBTimer stops it.
    /// </summary>
    IEnumerator zoneBConTimer()
    {
        yield return new WaitForSeconds(7.0f);

        while (true)
        {
            ZoneManager.zoneBStored += ZoneManager.zoneBValue;
            // Both incomes are added before the clamp: stored 95 plus zone value 5 plus player
            // value 3 with cap 100 gives 103, which is clamped to 100.
            ZoneManager.zoneBStored += PlayerStadiumManager.playerBValue;

            if (ZoneManager.zoneBStored > ZoneManager.zoneBCap)
            {
                ZoneManager.zoneBStored = ZoneManager.zoneBCap;
            }
            ZoneBCollect.SetActive(true);
            ZoneBNotif.SetActive(true);

            // The player value is updated after this tick's addition, so a change of panel state
            // takes effect on the next tick. Any other panel text leaves the value unchanged.
            if (PlayerStadiumManager.panelBPlayer == "full")
            {
                PlayerStadiumManager.playerBValue = 3;
            }
            else if (PlayerStadiumManager.panelBPlayer == "empty")
            {
                PlayerStadiumManager.playerBValue = 0;
            }
            yield return new WaitForSeconds(10);
        }
    }

    public void startzoneBTimer()
    {
        // No loop is stopped first, so each call adds another loop adding income in parallel;
        // stopzoneBTimer stops every loop of this name.
        StartCoroutine("zoneBConTimer");
    }

    public void stopzoneBTimer()
    {
        StopCoroutine("zoneBConTimer");
    }

    IEnumerator zone7aTimer()
    {
        // Marked active before the first wait, so boolUpdate's checks during the 1.5 second delay
        // do not start a second copy.
        zone7aTimerActive = true;
        yield return new WaitForSeconds(1.5f);

        while (true)
        {
            zone7aTimerActive = true;
            // At 0.025 per 1.5 seconds a zone gains 1.0 per minute, so a gap of 2.5 to the cap
            // takes 100 ticks, or 150 seconds.
            TrainingManager.zone7aTime = TrainingManager.zone7aTime + 0.025f;
            // The clamp lands exactly on the milestone, so when the milestones increase,
            // zoneMilestone's next pass moves the zone into the next tier with a higher cap.
            // Setting the flag lets boolUpdate stop this loop within half a second, before the
            // next 1.5 second tick.
            if (TrainingManager.zone7aTime >= PlayerStadiumManager.zone7aMilestoneCap)
            {
                TrainingManager.zone7aTime = PlayerStadiumManager.zone7aMilestoneCap;
                timerStoped7a = 1;
            }
            Debug.Log(TrainingManager.zone7aTime + " zone7aTime");
            yield return new WaitForSeconds(1.5f);
        }
    }

    /// <summary>
    /// Same loop as zone7aTimer, on zone 8a's time, cap, flag and active field.
    /// </summary>
    IEnumerator zone8aTimer()
    {
        zone8aTimerActive = true;
        yield return new WaitForSeconds(1.5f);

        while (true)
        {
            zone8aTimerActive = true;
            TrainingManager.zone8aTime = TrainingManager.zone8aTime + 0.025f;
            if (TrainingManager.zone8aTime >= PlayerStadiumManager.zone8aMilestoneCap)
            {
                TrainingManager.zone8aTime = PlayerStadiumManager.zone8aMilestoneCap;
                timerStoped8a = 1;
            }
            Debug.Log(TrainingManager.zone8aTime + " zone8aTime");
            yield return new WaitForSeconds(1.5f);
        }
    }

    /// <summary>
    /// Same loop as zone7aTimer, on zone 9a's fields.
    /// </summary>
    IEnumerator zone9aTimer()
    {
        zone9aTimerActive = true;
        yield return new WaitForSeconds(1.5f);

        while (true)
        {
            zone9aTimerActive = true;
            TrainingManager.zone9aTime = TrainingManager.zone9aTime + 0.025f;
            if (TrainingManager.zone9aTime >= PlayerStadiumManager.zone9aMilestoneCap)
            {
                TrainingManager.zone9aTime = PlayerStadiumManager.zone9aMilestoneCap;
                timerStoped9a = 1;
            }
            Debug.Log(TrainingManager.zone9aTime + " zone9aTime");
            yield return new WaitForSeconds(1.5f);
        }
    }

    /// <summary>
    /// Same loop as zone7aTimer, on zone 10a's fields.
    /// </summary>
    IEnumerator zone10aTimer()
    {
        zone10aTimerActive = true;
        yield return new WaitForSeconds(1.5f);

        while (true)
        {
            zone10aTimerActive = true;
            TrainingManager.zone10aTime = TrainingManager.zone10aTime + 0.025f;
            if (TrainingManager.zone10aTime >= PlayerStadiumManager.zone10aMilestoneCap)
            {
                TrainingManager.zone10aTime = PlayerStadiumManager.zone10aMilestoneCap;
                timerStoped10a = 1;
            }
            Debug.Log(TrainingManager.zone10aTime + " zone10aTime");
            yield return new WaitForSeconds(1.5f);
        }
    }


    IEnumerator boolUpdate()
    {
        yield return new WaitForSeconds(0.5f);

        while (true)
        {
            // Sets each zone's cap and start cost, runs a zone's timer while its stopped flag is 0
            // (a gold-card start) and stops it once the flag is back to 1.
            zoneMilestone();
            // zoneMilestone runs first, so a timer starts with the cap of its current tier.
            // Stopping clears the active field, so a later 0 flag starts a fresh copy with its
            // full 1.5 second delay.
            if (timerStoped7a == 0 && !zone7aTimerActive) StartCoroutine("zone7aTimer");
            else if (timerStoped7a == 1 && zone7aTimerActive) { StopCoroutine("zone7aTimer"); zone7aTimerActive = false; }
            if (timerStoped8a == 0 && !zone8aTimerActive) StartCoroutine("zone8aTimer");
            else if (timerStoped8a == 1 && zone8aTimerActive) { StopCoroutine("zone8aTimer"); zone8aTimerActive = false; }
            if (timerStoped9a == 0 && !zone9aTimerActive) StartCoroutine("zone9aTimer");
            else if (timerStoped9a == 1 && zone9aTimerActive) { StopCoroutine("zone9aTimer"); zone9aTimerActive = false; }
            if (timerStoped10a == 0 && !zone10aTimerActive) StartCoroutine("zone10aTimer");
            else if (timerStoped10a == 1 && zone10aTimerActive) { StopCoroutine("zone10aTimer"); zone10aTimerActive = false; }
            yield return new WaitForSeconds(0.5f);
        }
    }

    /// <summary>
    /// Picks each zone's tier from half-open ranges of its milestone array, which must hold at
    /// least six entries; index 0 is never read. With 10, 20, 40, 80, 160 at indexes 1 to 5: a time
    /// of 25 lies in [20, 40) and gives cap 40 and cost 3000; a time below 10 gives cap 10 and cost
    /// 500; a time of 160 or more keeps cap 160 at cost 0.
    /// </summary>
    public void zoneMilestone()
    {
        if (TrainingManager.zone7aTime >= ZoneManager.zone7aMilestones[1] && TrainingManager.zone7aTime < ZoneManager.zone7aMilestones[2])
        {
            PlayerStadiumManager.zone7aMilestoneCap = ZoneManager.zone7aMilestones[2];
            zone7aStartGoldCost = 1500;
        }
        else if (TrainingManager.zone7aTime >= ZoneManager.zone7aMilestones[2] && TrainingManager.zone7aTime < ZoneManager.zone7aMilestones[3])
        {
            PlayerStadiumManager.zone7aMilestoneCap = ZoneManager.zone7aMilestones[3];
            zone7aStartGoldCost = 3000;
        }
        else if (TrainingManager.zone7aTime >= ZoneManager.zone7aMilestones[3] && TrainingManager.zone7aTime < ZoneManager.zone7aMilestones[4])
        {
            PlayerStadiumManager.zone7aMilestoneCap = ZoneManager.zone7aMilestones[4];
            zone7aStartGoldCost = 6000;
        }
        else if (TrainingManager.zone7aTime >= ZoneManager.zone7aMilestones[4] && TrainingManager.zone7aTime < ZoneManager.zone7aMilestones[5])
        {
            PlayerStadiumManager.zone7aMilestoneCap = ZoneManager.zone7aMilestones[5];
            zone7aStartGoldCost = 12000;
        }
        else if (TrainingManager.zone7aTime >= ZoneManager.zone7aMilestones[5])
        {
            // Past the last milestone the cap stays on it, so a timer started here reaches the cap
            // on its first tick and is stopped again.
            PlayerStadiumManager.zone7aMilestoneCap = ZoneManager.zone7aMilestones[5];
            zone7aStartGoldCost = 0;
        }
        else
        {
            // Times below milestones[1] land here, with the first cap and the lowest cost.
            PlayerStadiumManager.zone7aMilestoneCap = ZoneManager.zone7aMilestones[1];
            zone7aStartGoldCost = 500;
        }

        // Zone 8a uses the same tiers and costs against its own milestones.
        if (TrainingManager.zone8aTime >= ZoneManager.zone8aMilestones[1] && TrainingManager.zone8aTime < ZoneManager.zone8aMilestones[2])
        {
            PlayerStadiumManager.zone8aMilestoneCap = ZoneManager.zone8aMilestones[2];
            zone8aStartGoldCost = 1500;
        }
        else if (TrainingManager.zone8aTime >= ZoneManager.zone8aMilestones[2] && TrainingManager.zone8aTime < ZoneManager.zone8aMilestones[3])
        {
            PlayerStadiumManager.zone8aMilestoneCap = ZoneManager.zone8aMilestones[3];
            zone8aStartGoldCost = 3000;
        }
        else if (TrainingManager.zone8aTime >= ZoneManager.zone8aMilestones[3] && TrainingManager.zone8aTime < ZoneManager.zone8aMilestones[4])
        {
            PlayerStadiumManager.zone8aMilestoneCap = ZoneManager.zone8aMilestones[4];
            zone8aStartGoldCost = 6000;
        }
        else if (TrainingManager.zone8aTime >= ZoneManager.zone8aMilestones[4] && TrainingManager.zone8aTime < ZoneManager.zone8aMilestones[5])
        {
            PlayerStadiumManager.zone8aMilestoneCap = ZoneManager.zone8aMilestones[5];
            zone8aStartGoldCost = 12000;
        }
        else if (TrainingManager.zone8aTime >= ZoneManager.zone8aMilestones[5])
        {
            PlayerStadiumManager.zone8aMilestoneCap = ZoneManager.zone8aMilestones[5];
            zone8aStartGoldCost = 0;
        }
        else
        {
            PlayerStadiumManager.zone8aMilestoneCap = ZoneManager.zone8aMilestones[1];
            zone8aStartGoldCost = 500;
        }

        // Same tiers for zone 9a.
        if (TrainingManager.zone9aTime >= ZoneManager.zone9aMilestones[1] && TrainingManager.zone9aTime < ZoneManager.zone9aMilestones[2])
        {
            PlayerStadiumManager.zone9aMilestoneCap = ZoneManager.zone9aMilestones[2];
            zone9aStartGoldCost = 1500;
        }
        else if (TrainingManager.zone9aTime >= ZoneManager.zone9aMilestones[2] && TrainingManager.zone9aTime < ZoneManager.zone9aMilestones[3])
        {
            PlayerStadiumManager.zone9aMilestoneCap = ZoneManager.zone9aMilestones[3];
            zone9aStartGoldCost = 3000;
        }
        else if (TrainingManager.zone9aTime >= ZoneManager.zone9aMilestones[3] && TrainingManager.zone9aTime < ZoneManager.zone9aMilestones[4])
        {
            PlayerStadiumManager.zone9aMilestoneCap = ZoneManager.zone9aMilestones[4];
            zone9aStartGoldCost = 6000;
        }
        else if (TrainingManager.zone9aTime >= ZoneManager.zone9aMilestones[4] && TrainingManager.zone9aTime < ZoneManager.zone9aMilestones[5])
        {
            PlayerStadiumManager.zone9aMilestoneCap = ZoneManager.zone9aMilestones[5];
            zone9aStartGoldCost = 12000;
        }
        else if (TrainingManager.zone9aTime >= ZoneManager.zone9aMilestones[5])
        {
            PlayerStadiumManager.zone9aMilestoneCap = ZoneManager.zone9aMilestones[5];
            zone9aStartGoldCost = 0;
        }
        else
        {
            PlayerStadiumManager.zone9aMilestoneCap = ZoneManager.zone9aMilestones[1];
            zone9aStartGoldCost = 500;
        }

        // Same tiers for zone 10a.
        if (TrainingManager.zone10aTime >= ZoneManager.zone10aMilestones[1] && TrainingManager.zone10aTime < ZoneManager.zone10aMilestones[2])
        {
            PlayerStadiumManager.zone10aMilestoneCap = ZoneManager.zone10aMilestones[2];
            zone10aStartGoldCost = 1500;
        }
        else if (TrainingManager.zone10aTime >= ZoneManager.zone10aMilestones[2] && TrainingManager.zone10aTime < ZoneManager.zone10aMilestones[3])
        {
            PlayerStadiumManager.zone10aMilestoneCap = ZoneManager.zone10aMilestones[3];
            zone10aStartGoldCost = 3000;
        }
        else if (TrainingManager.zone10aTime >= ZoneManager.zone10aMilestones[3] && TrainingManager.zone10aTime < ZoneManager.zone10aMilestones[4])
        {
            PlayerStadiumManager.zone10aMilestoneCap = ZoneManager.zone10aMilestones[4];
            zone10aStartGoldCost = 6000;
        }
        else if (TrainingManager.zone10aTime >= ZoneManager.zone10aMilestones[4] && TrainingManager.zone10aTime < ZoneManager.zone10aMilestones[5])
        {
            PlayerStadiumManager.zone10aMilestoneCap = ZoneManager.zone10aMilestones[5];
            zone10aStartGoldCost = 12000;
        }
        else if (TrainingManager.zone10aTime >= ZoneManager.zone10aMilestones[5])
        {
            PlayerStadiumManager.zone10aMilestoneCap = ZoneManager.zone10aMilestones[5];
            zone10aStartGoldCost = 0;
        }
        else
        {
            PlayerStadiumManager.zone10aMilestoneCap = ZoneManager.zone10aMilestones[1];
            zone10aStartGoldCost = 500;
        }
    }

    /// <summary>
    /// Saves the flags so that a zone whose timer was running, with flag 0, has its timer started
    /// again by boolUpdate after the next launch.
    /// </summary>
    void OnApplicationQuit()
    {
        PlayerPrefs.SetInt("timerStoped7aPrefs", timerStoped7a);
        PlayerPrefs.SetInt("timerStoped8aPrefs", timerStoped8a);
        PlayerPrefs.SetInt("timerStoped9aPrefs", timerStoped9a);
        PlayerPrefs.SetInt("timerStoped10aPrefs", timerStoped10a);
    }

    void OnApplicationPause(bool pauseStatus)
    {
        paused = pauseStatus;
        if (paused)
        {
            PlayerPrefs.SetInt("timerStoped7aPrefs", timerStoped7a);
            PlayerPrefs.SetInt("timerStoped8aPrefs", timerStoped8a);
            PlayerPrefs.SetInt("timerStoped9aPrefs", timerStoped9a);
            PlayerPrefs.SetInt("timerStoped10aPrefs", timerStoped10a);
        }
        else if (!paused)
        {
            // On resume the flags are restored from what the pause saved, so any value changed in
            // between is replaced. Running timers are not stopped, and their active fields keep
            // boolUpdate from starting duplicates.
            timerStoped7aPrefs = PlayerPrefs.GetInt("timerStoped7aPrefs", 1);
            timerStoped7a = timerStoped7aPrefs;

            timerStoped8aPrefs = PlayerPrefs.GetInt("timerStoped8aPrefs", 1);
            timerStoped8a = timerStoped8aPrefs;

            timerStoped9aPrefs = PlayerPrefs.GetInt("timerStoped9aPrefs", 1);
            timerStoped9a = timerStoped9aPrefs;

            timerStoped10aPrefs = PlayerPrefs.GetInt("timerStoped10aPrefs", 1);
            timerStoped10a = timerStoped10aPrefs;

            // Restarting by name drops any pending pass, and the half-second checks resume from
            // now.
            StopCoroutine("boolUpdate");
            StartCoroutine("boolUpdate");
        }
    }

    void OnApplicationFocus(bool hasFocus)
    {
        focused = hasFocus;
        if (focused)
        {
            // Mirrors the resume branch. Both may run on one return, which still leaves a single
            // boolUpdate loop because each stops it before starting.
            timerStoped7aPrefs = PlayerPrefs.GetInt("timerStoped7aPrefs", 1);
            timerStoped7a = timerStoped7aPrefs;

            timerStoped8aPrefs = PlayerPrefs.GetInt("timerStoped8aPrefs", 1);
            timerStoped8a = timerStoped8aPrefs;

            timerStoped9aPrefs = PlayerPrefs.GetInt("timerStoped9aPrefs", 1);
            timerStoped9a = timerStoped9aPrefs;

            timerStoped10aPrefs = PlayerPrefs.GetInt("timerStoped10aPrefs", 1);
            timerStoped10a = timerStoped10aPrefs;


            StopCoroutine("boolUpdate");
            StartCoroutine("boolUpdate");
        }
        else if (!focused)
        {
            // Focus loss saves the same four flags as pause and quit.
            PlayerPrefs.SetInt("timerStoped7aPrefs", timerStoped7a);
            PlayerPrefs.SetInt("timerStoped8aPrefs", timerStoped8a);
            PlayerPrefs.SetInt("timerStoped9aPrefs", timerStoped9a);
            PlayerPrefs.SetInt("timerStoped10aPrefs", timerStoped10a);
        }
    }
}
