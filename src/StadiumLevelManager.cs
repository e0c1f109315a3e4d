/*
 * Tracks which stadium build stages and the scoreboard are switched on, shows the matching scene
 * objects, and keeps the state in PlayerPrefs between sessions. Public methods set a flag to 1 and
 * change which objects are active. Start reads the flags back from PlayerPrefs. Quitting, pausing
 * or losing focus writes the four flags to PlayerPrefs, and resuming or regaining focus runs Start
 * again after a short delay.
 */
using UnityEngine;
using UnityEngine.UI;

public class StadiumLevelManager : MonoBehaviour
{
    public GameObject CoachOfficeLock;
    public GameObject ScoreboardLock;
    public GameObject ConcessionLock;
    public GameObject DraftButton;
    public GameObject FieldBase1;
    public GameObject Stage1a;
    public GameObject Stage1_Scoreboard;
    public GameObject Stage1b;
    public GameObject Stage2a;
    public GameObject Stage2b;

    /// <summary>
    /// Each flag is 1 once its method has run and 2 otherwise. Start also uses 2 as the PlayerPrefs
    /// default, so a fresh install reads as nothing switched on.
    /// </summary>
    private int scoreboardOn = 2;
    private int stage1bOn = 2;
    private int stage2aOn = 2;
    private int stage2bOn = 2;

    private int scoreboardOnPrefs;
    private int stage1bOnPrefs;
    private int stage2aOnPrefs;
    private int stage2bOnPrefs;

    private bool paused;
    private bool focused;

    public void DraftButton_On()
    {
        DraftButton.SetActive(true);
    }

    public void scoreboard_On()
    {
        scoreboardOn = 1;
        Stage1_Scoreboard.SetActive(true);
    }

    /// <summary>
    /// Replaces the first stage's art with its b form and lifts the concession and scoreboard
    /// locks.
    /// </summary>
    public void stage_1b_On()
    {
        stage1bOn = 1;
        Stage1a.SetActive(false);
        Stage1b.SetActive(true);
        ConcessionLock.SetActive(false);
        ScoreboardLock.SetActive(false);

    }
    public void stage_2a_On()
    {
        stage2aOn = 1;
        Stage1a.SetActive(false);
        Stage1b.SetActive(false);
        Stage2a.SetActive(true);
    }
    /// <summary>
    /// Each later stage turns off every earlier stage object, so after stage_2b_On only Stage2b of
    /// the four stage objects is shown by these methods.
    /// </summary>
    public void stage_2b_On()
    {
        stage2bOn = 1;
        Stage1a.SetActive(false);
        Stage1b.SetActive(false);
        Stage2a.SetActive(false);
        Stage2b.SetActive(true);
    }

    // Use this for initialization
    void Start()
    {
        scoreboardOnPrefs = PlayerPrefs.GetInt("scoreboardOnPrefs", 2);
        scoreboardOn = scoreboardOnPrefs;

        stage1bOnPrefs = PlayerPrefs.GetInt("stage1bOnPrefs", 2);
        stage1bOn = stage1bOnPrefs;

        stage2aOnPrefs = PlayerPrefs.GetInt("stage2aOnPrefs", 2);
        stage2aOn = stage2aOnPrefs;

        stage2bOnPrefs = PlayerPrefs.GetInt("stage2bOnPrefs", 2);
        stage2bOn = stage2bOnPrefs;

        // Only the scoreboard flag is turned back into a visible object here. The stage flags are
        // loaded but drive nothing in this method.
        if (scoreboardOn == 1)
        {
            Stage1_Scoreboard.SetActive(true);
        }

    }

    //SHOP TEST STUFF_____________________________________

    public void saveMyPrefs2()
    {
        PlayerPrefs.Save();
        // These keys match the ones read in Start, and the closing Save writes them to storage.
        PlayerPrefs.SetInt("scoreboardOnPrefs", scoreboardOn);
        PlayerPrefs.SetInt("stage1bOnPrefs", stage1bOn);
        PlayerPrefs.SetInt("stage2aOnPrefs", stage2aOn);
        PlayerPrefs.SetInt("stage2bOnPrefs", stage2bOn);
        PlayerPrefs.Save();
    }
    

    void OnApplicationQuit()
    {
        PlayerPrefs.Save();
        PlayerPrefs.SetInt("scoreboardOnPrefs", scoreboardOn);
        PlayerPrefs.SetInt("stage1bOnPrefs", stage1bOn);
        PlayerPrefs.SetInt("stage2aOnPrefs", stage2aOn);
        PlayerPrefs.SetInt("stage2bOnPrefs", stage2bOn);
        PlayerPrefs.Save();


    }

    void OnApplicationPause(bool pauseStatus)
    {
        paused = pauseStatus;
        if (paused)
        {//send the app to the background
            PlayerPrefs.SetInt("scoreboardOnPrefs", scoreboardOn);
            PlayerPrefs.SetInt("stage1bOnPrefs", stage1bOn);
            PlayerPrefs.SetInt("stage2aOnPrefs", stage2aOn);
            PlayerPrefs.SetInt("stage2bOnPrefs", stage2bOn);
            PlayerPrefs.Save();
        }
        else if (!paused)
        {
            // Invoke by name runs Start again after the delay, which reloads the flags from
            // PlayerPrefs. A resume that also regains focus can run Start twice, and the second
            // run only repeats the same reads.
            Invoke("Start", 0.8f);
        }
    }

    void OnApplicationFocus(bool hasFocus)
    {
        focused = hasFocus;
        if (focused)
        { //open
            Invoke("Start", 0.1f);
        }
        else if (!focused)
        {
            // Losing focus saves the same four keys as pausing, so either event on its own keeps
            // the flags.
            PlayerPrefs.SetInt("scoreboardOnPrefs", scoreboardOn);
            PlayerPrefs.SetInt("stage1bOnPrefs", stage1bOn);
            PlayerPrefs.SetInt("stage2aOnPrefs", stage2aOn);
            PlayerPrefs.SetInt("stage2bOnPrefs", stage2bOn);
            PlayerPrefs.Save();
        }

    }
    //SHOP TEST STUFF_____________________________________
}
