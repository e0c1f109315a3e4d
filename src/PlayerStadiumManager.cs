/*
 * Keeps five player objects placed on one of four drill panels, a balcony panel or their own tray
 * hex, and stores that board in PlayerPrefs. Start either loads the saved board and starts five
 * polling coroutines, or, when newWeek is "true", runs refreshStadiumWeek to zero the week's drill
 * values in TrainingManager and send every player back to the tray. Each coroutine reads one
 * player's location string every 0.1 s, parents that player under the named panel or hex, and
 * copies the zone's total time into that player's slot. values_On, scheduled after loading and
 * after a drag ends, moves the time ZoneManager has counted into TrainingManager under a per-zone
 * milestone cap. State is shared with other scripts through public static fields here and on
 * TrainingManager, TimerMaster, ZoneManager and playerTapEnergy; saving happens on quit, pause and
 * focus loss, and Start runs again on resume and focus gain.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;

public partial class PlayerStadiumManager : MonoBehaviour 
{
    // external scripts
    public ZoneManager              ZoneManagerScript;
    /// <summary>
    /// The methods here reach ZoneManager, TimerMaster and TrainingManager through their static
    /// fields, not through these inspector references.
    /// </summary>
    public Dragv2                   Dragv2Script;
    public TimerMaster              TimerMasterScript;

    /// <summary>
    /// paused and focused hold the last flag passed to OnApplicationPause and OnApplicationFocus.
    /// resetOnLoad is raised by refreshStadiumWeek and lowered again by ResetOnLoad once the reset
    /// board has been saved.
    /// </summary>
    private bool paused                     = false;
    private bool focused                    = false;
    private bool resetOnLoad                = false;


    // drag drop
    public GameObject               ZonePanel;
    /// <summary>
    /// ZonePanel is set active both when dragging starts and when it ends; only stopDragButton is
    /// switched between the two.
    /// </summary>
    public GameObject               stopDragButton;


    //player board panels
    public GameObject               PanelB;
    /// <summary>
    /// Drill panels for zones 7a to 10a, plus the balcony panel PanelB. LockerButtonPressed shows
    /// or hides each one from its Info string and switches its BoxCollider2D from its Player
    /// string, and the coroutines make a player a child of the panel its location names.
    /// </summary>
    public GameObject               Panel7a;
    public GameObject               Panel8a;
    public GameObject               Panel9a;
    public GameObject               Panel10a;

    // world hexs
    public GameObject               worldHex1;
    /// <summary>
    /// Tray hexes, one per player slot in the same order as player1 to player5. A player whose
    /// location is PanelPlayerTray is parented under its own hex, and the hex's Image shows the
    /// sprite named by that slot's locker or lock name.
    /// </summary>
    public GameObject               worldHex2;
    public GameObject               worldHex3;
    public GameObject               worldHex4;
    public GameObject               worldHex5;

    // world players in locked panels
    public GameObject               playerWorldB;
    /// <summary>
    /// UI images that show who stands on each panel. Each overrideSprite is loaded from Images/
    /// plus the panel's player name. DragDropOff hides them all, and the matching playerBName_On to
    /// player10aName_On method shows one again only while some player's location points at that
    /// panel.
    /// </summary>
    public GameObject               playerWorld7a;
    public GameObject               playerWorld8a;
    public GameObject               playerWorld9a;
    public GameObject               playerWorld10a;


    // player board flag strings
    public static string            panelBInfo;
    /// <summary>
    /// Sets what each panel is used for. The drill panels use empty, coach, recepTrain1, xpTrain1,
    /// fgTrain1, ptTrain1 and ryTrain1, and values_On also accepts recepTrain2 and recepTrain3.
    /// PanelB uses empty and concession. Any other value leaves LockerButtonPressed's show or hide
    /// state as it was.
    /// </summary>
    public static string            panel7aInfo;
    public static string            panel8aInfo;
    public static string            panel9aInfo;
    public static string            panel10aInfo;

    /// <summary>
    /// Each non-static Prefs field holds the value Start last read from PlayerPrefs under a key of
    /// the same name. The static field beside it is the live copy that methods and other scripts
    /// read and write, and savePlayerStadiumManagerPrefs writes back the static one.
    /// </summary>
    public string                   panelBInfoPrefs; 
    public string                   panel7aInfoPrefs;
    public string                   panel8aInfoPrefs;
    public string                   panel9aInfoPrefs;
    public string                   panel10aInfoPrefs;


    // player board flag booleans
    public static string            panelBPlayer;
    /// <summary>
    /// Occupancy of each panel, as the text full or empty. values_On drives the zone timers from
    /// it, LockerButtonPressed turns the panel's collider off when it is full, and the Name_On
    /// methods set it back to empty when no player's location points at the panel.
    /// </summary>
    public static string            panel7aPlayer;
    public static string            panel8aPlayer;
    public static string            panel9aPlayer;
    public static string            panel10aPlayer;

    public string                   panelBPlayerPrefs; 
    public string                   panel7aPlayerPrefs;
    public string                   panel8aPlayerPrefs;
    public string                   panel9aPlayerPrefs;
    public string                   panel10aPlayerPrefs;




    // player names
    public static double            playerBValue;
    /// <summary>
    /// Sprite names for the player shown on each panel. They are only used as paths under Images/
    /// for Resources.Load. When a key is missing, Start falls back to the text null.
    /// </summary>
    public static string            playerBName;
    public static string            player7aName;
    public static string            player8aName;
    public static string            player9aName;
    public static string            player10aName;
    /// <summary>
    /// Sprite names for the tray hexes, used by worldHex1_On to worldHex5_On. refreshStadiumWeek
    /// fills them from the temp names, and later loads read back the saved copies, with empty as
    /// the fallback.
    /// </summary>
    public static string            playerLock1Name;
    public static string            playerLock2Name;
    public static string            playerLock3Name;
    public static string            playerLock4Name;
    public static string            playerLock5Name;

    /// <summary>
    /// Fields filled by Start's loading path. The weekly reset path reads none of them.
    /// </summary>
    public string                   playerBNamePrefs; 
    public string                   player7aNamePrefs;
    public string                   player8aNamePrefs;
    public string                   player9aNamePrefs;
    public string                   player10aNamePrefs;
    public string                   playerLock1NamePrefs;
    public string                   playerLock2NamePrefs;
    public string                   playerLock3NamePrefs;
    public string                   playerLock4NamePrefs;
    public string                   playerLock5NamePrefs;


    // locker information
    public static string            locker1Name;
    /// <summary>
    /// Locker names, one per slot. locker1Name to locker5Name choose the sprite for locker1_On to
    /// locker5_On, and for the tray hex while that slot's coroutine finds the player in the tray.
    /// </summary>
    public static string            locker2Name;
    public static string            locker3Name;
    public static string            locker4Name;
    public static string            locker5Name;
    public static string            locker6Name;

    public string                   locker1NamePrefs;
    public string                   locker2NamePrefs;
    public string                   locker3NamePrefs;
    public string                   locker4NamePrefs;
    public string                   locker5NamePrefs;
    public string                   locker6NamePrefs;


    // player game objects for colliders
    public GameObject               player1;
    /// <summary>
    /// The five player objects. Slot N matches worldHexN, lockerNName and playerNLocation. Update
    /// pins their z every frame, and Start turns off the BoxCollider2D of any slot whose locker
    /// name is NoPlayer.
    /// </summary>
    public GameObject               player2;
    public GameObject               player3;
    public GameObject               player4;
    public GameObject               player5;


    // player locker location
    public static string            player1Location;
    /// <summary>
    /// Where each player stands: PanelPlayerTray, PlayerPanel7a, PlayerPanel8a, PlayerPanel9a,
    /// PlayerPanel10a or PlayerPanelBalcLeft. The coroutines poll these every 0.1 s. Any other
    /// text, null included, leaves the player under its current parent.
    /// </summary>
    public static string            player2Location;
    public static string            player3Location;
    public static string            player4Location;
    public static string            player5Location;
    public static string            player6Location;

    /// <summary>
    /// When a key is missing, Start falls back to PanelPlayerTray, so a first run puts every player
    /// in the tray.
    /// </summary>
    public string                   player1LocationPrefs;
    public string                   player2LocationPrefs;
    public string                   player3LocationPrefs;
    public string                   player4LocationPrefs;
    public string                   player5LocationPrefs;
    public string                   player6LocationPrefs;




    // temp player information for ui display
    public static string            temp1Name;
    /// <summary>
    /// Locker names read from PlayerPrefs at the top of every Start, before either path runs.
    /// refreshStadiumWeek copies them into the locker and lock names, and Start uses them to decide
    /// which slots lose their colliders.
    /// </summary>
    public static string            temp2Name;
    public static string            temp3Name;
    public static string            temp4Name;
    public static string            temp5Name;
    public static string            temp6Name;

    public string                   temp1NamePrefs;
    public string                   temp2NamePrefs;
    public string                   temp3NamePrefs;
    public string                   temp4NamePrefs;
    public string                   temp5NamePrefs;
    public string                   temp6NamePrefs;


    // team related items
    private int                     lockerAmount;

    private int                     lockerAmountMax;

    /// <summary>
    /// Stored as the text true or false and read with GetString. Start compares it with the exact
    /// text true, so any other saved text counts as not a new week.
    /// </summary>
    public string                   newWeek = "true";
    public string                   newWeekPrefs;


    // temp variables for calculations
    private int                     checkP1 = 1;
    /// <summary>
    /// One-shot multipliers for the tray energy grant in the coroutines. Each starts at 1, is
    /// multiplied into the grant on that slot's first tray tick and is then set to 0. Nothing here
    /// sets one back to 1, so an instance grants that energy at most once per slot.
    /// </summary>
    private int                     checkP2 = 1;
    private int                     checkP3 = 1;
    private int                     checkP4 = 1;
    private int                     checkP5 = 1;

    private int                     checkBalcP1 = 1;
    private int                     checkBalcP2 = 1;
    private int                     checkBalcP3 = 1;
    private int                     checkBalcP4 = 1;
    private int                     checkBalcP5 = 1;


    //drill milestone caps
    public static int               zone7aMilestoneCap;
    /// <summary>
    /// Upper bound for each drill zone's total time in values_On. Start reads them on both paths
    /// and every save writes them back, so a changed cap survives restarts.
    /// </summary>
    public static int               zone8aMilestoneCap;
    public static int               zone9aMilestoneCap;
    public static int               zone10aMilestoneCap;

    /// <summary>
    /// Copies of the caps as Start read them. The static caps are the ones values_On compares
    /// against and the save writes.
    /// </summary>
    public int                      zone7aMilestoneCapPrefs;
    public int                      zone8aMilestoneCapPrefs;
    public int                      zone9aMilestoneCapPrefs;
    public int                      zone10aMilestoneCapPrefs;


    /// <summary>
    /// Sets the world z of all five players to 4.665 every frame and keeps x and y. Whatever
    /// reparenting under panels and hexes, or any other move, does to depth, each player ends the
    /// frame on the same plane.
    /// </summary>
    private void Update()
    {
        var pos1 = player1.transform.position;
        pos1.z = 4.665f;
        player1.transform.position = pos1;

        var pos2 = player2.transform.position;
        pos2.z = 4.665f;
        player2.transform.position = pos2;

        var pos3 = player3.transform.position;
        pos3.z = 4.665f;
        player3.transform.position = pos3;

        var pos4 = player4.transform.position;
        pos4.z = 4.665f;
        player4.transform.position = pos4;

        var pos5 = player5.transform.position;
        pos5.z = 4.665f;
        player5.transform.position = pos5;
    }

    /// <summary>
    /// Reads the temp names and caps first, because both paths need them, then stops the polling
    /// loops, then either resets the week or loads the saved board and starts the loops again. The
    /// refresh methods are scheduled with Invoke rather than called, so they run on a later frame,
    /// after this Start has returned and all the fields they test are loaded.
    /// </summary>
    void Start () 
    {
        // load player prefs
        newWeekPrefs = PlayerPrefs.GetString("newWeekPrefs", "true");
        newWeek = newWeekPrefs;

        // Slots 1 to 5 fall back to NoPlayer when no key is saved, and slot 6 falls back to
        // default instead.
        temp1Name = PlayerPrefs.GetString("locker1NamePrefs", "NoPlayer");
        temp2Name = PlayerPrefs.GetString("locker2NamePrefs", "NoPlayer");
        temp3Name = PlayerPrefs.GetString("locker3NamePrefs", "NoPlayer");
        temp4Name = PlayerPrefs.GetString("locker4NamePrefs", "NoPlayer");
        temp5Name = PlayerPrefs.GetString("locker5NamePrefs", "NoPlayer");
        temp6Name = PlayerPrefs.GetString("locker6NamePrefs", "default");

        // Only disabling happens here. A slot that has a name keeps its collider in whatever state
        // it already had, and playerColliderOn only activates objects, so it does not switch a
        // collider back on.
        if (temp1Name == "NoPlayer")
            player1.GetComponent<BoxCollider2D>().enabled = false;
        if (temp2Name == "NoPlayer")
           player2.GetComponent<BoxCollider2D>().enabled = false;
        if (temp3Name == "NoPlayer")
           player3.GetComponent<BoxCollider2D>().enabled = false;
        if (temp4Name == "NoPlayer")
           player4.GetComponent<BoxCollider2D>().enabled = false;
        if (temp5Name == "NoPlayer")
          player5.GetComponent<BoxCollider2D>().enabled = false;


        // drill caps, read on both paths, so that the weekly reset's save keeps them
        zone7aMilestoneCapPrefs = PlayerPrefs.GetInt("zone7aMilestoneCapPrefs", 1000);
        // With no saved key the cap is 1000, so values_On will hold zone 7a's total at 999.9 at
        // most.
        zone7aMilestoneCap = zone7aMilestoneCapPrefs;

        zone8aMilestoneCapPrefs = PlayerPrefs.GetInt("zone8aMilestoneCapPrefs", 1000);
        zone8aMilestoneCap = zone8aMilestoneCapPrefs;

        zone9aMilestoneCapPrefs = PlayerPrefs.GetInt("zone9aMilestoneCapPrefs", 1000);
        zone9aMilestoneCap = zone9aMilestoneCapPrefs;

        zone10aMilestoneCapPrefs = PlayerPrefs.GetInt("zone10aMilestoneCapPrefs", 1000);
        zone10aMilestoneCap = zone10aMilestoneCapPrefs;


        // Loops started by name can only be stopped by name. Start runs again on focus and on
        // resume, so the last run's loops are stopped before either path starts them again.
        StopCoroutine("multiThread1");
        StopCoroutine("multiThread2");
        StopCoroutine("multiThread3");
        StopCoroutine("multiThread4");
        StopCoroutine("multiThread5");


        // The new-week path does not read the saved names, locations or panels.
        // refreshStadiumWeek sets the locker fields from the temp names and puts every player back
        // in the tray.
        if (newWeek == "true")
        {
          // newWeek is cleared before the reset, so the save inside the reset writes "false".
          newWeek = "false";
          refreshStadiumWeek();
        }
        else
        {
          // Each loop yields on its very first statement and then waits at least 0.9 s, so none of
          // them reads a location or name before the rest of this branch has loaded them.
          StartCoroutine("multiThread1");
          StartCoroutine("multiThread2");
          StartCoroutine("multiThread3");
          StartCoroutine("multiThread4");
          StartCoroutine("multiThread5");
          

          // player names
          playerBNamePrefs = PlayerPrefs.GetString("playerBNamePrefs", "null");
          playerBName = playerBNamePrefs;

          player7aNamePrefs = PlayerPrefs.GetString("player7aNamePrefs", "null");
          player7aName = player7aNamePrefs;

          player8aNamePrefs = PlayerPrefs.GetString("player8aNamePrefs", "null");
          player8aName = player8aNamePrefs;

          player9aNamePrefs = PlayerPrefs.GetString("player9aNamePrefs", "null");
          player9aName = player9aNamePrefs;

          player10aNamePrefs = PlayerPrefs.GetString("player10aNamePrefs", "null");
          player10aName = player10aNamePrefs;

          // These are the same keys the temp names came from, but the fallback is null rather than
          // NoPlayer. An unsaved slot therefore ends up with locker name null and temp name
          // NoPlayer.
          locker1NamePrefs = PlayerPrefs.GetString("locker1NamePrefs", "null");
          locker1Name = locker1NamePrefs;

          locker2NamePrefs = PlayerPrefs.GetString("locker2NamePrefs", "null");
          locker2Name = locker2NamePrefs;

          locker3NamePrefs = PlayerPrefs.GetString("locker3NamePrefs", "null");
          locker3Name = locker3NamePrefs;

          locker4NamePrefs = PlayerPrefs.GetString("locker4NamePrefs", "null");
          locker4Name = locker4NamePrefs;

          locker5NamePrefs = PlayerPrefs.GetString("locker5NamePrefs", "null");
          locker5Name = locker5NamePrefs;


          // balcony information
          panel7aInfoPrefs = PlayerPrefs.GetString("panel7aInfoPrefs", "empty");
          panel7aInfo = panel7aInfoPrefs;

          panel8aInfoPrefs = PlayerPrefs.GetString("panel8aInfoPrefs", "empty");
          panel8aInfo = panel8aInfoPrefs;

          panel9aInfoPrefs = PlayerPrefs.GetString("panel9aInfoPrefs", "empty");
          panel9aInfo = panel9aInfoPrefs;

          panel10aInfoPrefs = PlayerPrefs.GetString("panel10aInfoPrefs", "empty");
          panel10aInfo = panel10aInfoPrefs;

          // A missing occupancy key gives empty. values_On treats that as a stopped zone, and
          // LockerButtonPressed turns that panel's collider on.
          panelBPlayerPrefs = PlayerPrefs.GetString("panelBPlayerPrefs", "empty");
          panelBPlayer = panelBPlayerPrefs;

          panel7aPlayerPrefs = PlayerPrefs.GetString("panel7aPlayerPrefs", "empty");
          panel7aPlayer = panel7aPlayerPrefs;

          panel8aPlayerPrefs = PlayerPrefs.GetString("panel8aPlayerPrefs", "empty");
          panel8aPlayer = panel8aPlayerPrefs;

          panel9aPlayerPrefs = PlayerPrefs.GetString("panel9aPlayerPrefs", "empty");
          panel9aPlayer = panel9aPlayerPrefs;

          panel10aPlayerPrefs = PlayerPrefs.GetString("panel10aPlayerPrefs", "empty");
          panel10aPlayer = panel10aPlayerPrefs;




          // locker approved players
          playerLock1NamePrefs = PlayerPrefs.GetString("playerLock1NamePrefs", "empty");
          playerLock1Name = playerLock1NamePrefs;

          playerLock2NamePrefs = PlayerPrefs.GetString("playerLock2NamePrefs", "empty");
          playerLock2Name = playerLock2NamePrefs;

          playerLock3NamePrefs = PlayerPrefs.GetString("playerLock3NamePrefs", "empty");
          playerLock3Name = playerLock3NamePrefs;

          playerLock4NamePrefs = PlayerPrefs.GetString("playerLock4NamePrefs", "empty");
          playerLock4Name = playerLock4NamePrefs;

          playerLock5NamePrefs = PlayerPrefs.GetString("playerLock5NamePrefs", "empty");
          playerLock5Name = playerLock5NamePrefs;




          // player locations
          player1LocationPrefs = PlayerPrefs.GetString("player1LocationPrefs", "PanelPlayerTray");
          player1Location = player1LocationPrefs;

          player2LocationPrefs = PlayerPrefs.GetString("player2LocationPrefs", "PanelPlayerTray");
          player2Location = player2LocationPrefs;

          player3LocationPrefs = PlayerPrefs.GetString("player3LocationPrefs", "PanelPlayerTray");
          player3Location = player3LocationPrefs;

          player4LocationPrefs = PlayerPrefs.GetString("player4LocationPrefs", "PanelPlayerTray");
          player4Location = player4LocationPrefs;

          player5LocationPrefs = PlayerPrefs.GetString("player5LocationPrefs", "PanelPlayerTray");
          player5Location = player5LocationPrefs;



          // load images and sprites
          Invoke("playerBName_On", 0.001f);
          Invoke("player7aName_On", 0.001f);
          Invoke("player8aName_On", 0.001f);
          Invoke("player9aName_On", 0.001f);
          Invoke("player10aName_On", 0.001f);

          Invoke("worldHex1_On", 0.001f);
          Invoke("worldHex2_On", 0.001f);
          Invoke("worldHex3_On", 0.001f);
          Invoke("worldHex4_On", 0.001f);
          Invoke("worldHex5_On", 0.001f);

        // load panel info and boolean values
        Invoke("values_On", 0.001f);
        }

        // Both paths end with newWeek false and values_On scheduled. The next save therefore
        // writes false, and the next Start loads the saved board instead of resetting it.
        newWeek = "false";

        // load panel info and boolean values
        Invoke("values_On", 0.001f);
    }

    /// <summary>
    /// Starts a new week. It zeroes the per-player stat values and every drill time in
    /// TrainingManager, marks the four zone timers stopped, moves all five players back to their
    /// tray hexes under the temp names, saves, and restarts the polling loops. Loops already
    /// running are not stopped here. Start stops them before calling this, while a call from
    /// anywhere else leaves two copies of each loop.
    /// </summary>
    public void refreshStadiumWeek()
    {
        // calc
        TrainingManager.player1RecepValue = 0;
        TrainingManager.player2RecepValue = 0;
        TrainingManager.player3RecepValue = 0;
        TrainingManager.player4RecepValue = 0;
        TrainingManager.player5RecepValue = 0;

        TrainingManager.player1xpValue = 0;
        TrainingManager.player2xpValue = 0;
        TrainingManager.player3xpValue = 0;
        TrainingManager.player4xpValue = 0;
        TrainingManager.player5xpValue = 0;

        TrainingManager.player1fgValue = 0;
        TrainingManager.player2fgValue = 0;
        TrainingManager.player3fgValue = 0;
        TrainingManager.player4fgValue = 0;
        TrainingManager.player5fgValue = 0;

        TrainingManager.player1ptValue = 0;
        TrainingManager.player2ptValue = 0;
        TrainingManager.player3ptValue = 0;
        TrainingManager.player4ptValue = 0;
        TrainingManager.player5ptValue = 0;

        TrainingManager.player1ryValue = 0;
        TrainingManager.player2ryValue = 0;
        TrainingManager.player3ryValue = 0;
        TrainingManager.player4ryValue = 0;
        TrainingManager.player5ryValue = 0;




        // drill times
        TrainingManager.zone7aTime1 = 0;
        TrainingManager.zone8aTime1 = 0;
        TrainingManager.zone9aTime1 = 0;
        TrainingManager.zone10aTime1 = 0;

        TrainingManager.zone7aTime2 = 0;
        TrainingManager.zone8aTime2 = 0;
        TrainingManager.zone9aTime2 = 0;
        TrainingManager.zone10aTime2 = 0;

        TrainingManager.zone7aTime3 = 0;
        TrainingManager.zone8aTime3 = 0;
        TrainingManager.zone9aTime3 = 0;
        TrainingManager.zone10aTime3 = 0;

        TrainingManager.zone7aTime4 = 0;
        TrainingManager.zone8aTime4 = 0;
        TrainingManager.zone9aTime4 = 0;
        TrainingManager.zone10aTime4 = 0;

        TrainingManager.zone7aTime5 = 0;
        TrainingManager.zone8aTime5 = 0;
        TrainingManager.zone9aTime5 = 0;
        TrainingManager.zone10aTime5 = 0;



        // drill hours
        TrainingManager.zone7aTime = 0;
        TrainingManager.zone8aTime = 0;
        TrainingManager.zone9aTime = 0;
        TrainingManager.zone10aTime = 0;

        // Every zone is emptied, so each counts as stopped, saved so that TimerMaster's load agrees.
        TimerMaster.timerStoped7a = TimerMaster.timerStoped8a = TimerMaster.timerStoped9a = TimerMaster.timerStoped10a = 1;
        PlayerPrefs.SetInt("timerStoped7aPrefs", 1);
        PlayerPrefs.SetInt("timerStoped8aPrefs", 1);
        PlayerPrefs.SetInt("timerStoped9aPrefs", 1);
        PlayerPrefs.SetInt("timerStoped10aPrefs", 1);


        // Set here and tested a few steps below, so the block that parents the players and saves
        // runs on every call.
        resetOnLoad = true;


        // player names
        playerBName = "null";


        // locker-related information
        playerWorldB.SetActive(false);

        // Every player and every tray hex is made active, even for slots whose locker name is
        // NoPlayer. Start has already turned off the colliders of those slots.
        player1.SetActive(true);
        player2.SetActive(true);
        player3.SetActive(true);
        player4.SetActive(true);
        player5.SetActive(true);

        worldHex1.SetActive(true);
        worldHex2.SetActive(true);
        worldHex3.SetActive(true);
        worldHex4.SetActive(true);
        worldHex5.SetActive(true);

        Debug.Log("worldhexs fired");

        // Resources.Load returns null when there is no sprite with that name. An empty slot's hex
        // then gets a null overrideSprite, and its Image falls back to its own sprite.
        worldHex1.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + temp1Name);
        worldHex2.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + temp2Name);
        worldHex3.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + temp3Name);
        worldHex4.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + temp4Name);
        worldHex5.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + temp5Name);


        // Locker names and lock names both take the temp names. After the reset, the coroutines'
        // tray branch, locker1_On to locker5_On and worldHex1_On to worldHex5_On all resolve to
        // the same sprite for a given slot.
        locker1Name = temp1Name;
        locker2Name = temp2Name;
        locker3Name = temp3Name;
        locker4Name = temp4Name;
        locker5Name = temp5Name;

        // Every player goes back to the tray. The panel occupancy strings are left as they are; a
        // later call of player7aName_On or its siblings sets a panel to empty once no location
        // points at it.
        player1Location = "PanelPlayerTray";
        player2Location = "PanelPlayerTray";
        player3Location = "PanelPlayerTray";
        player4Location = "PanelPlayerTray";
        player5Location = "PanelPlayerTray";


        playerLock1Name = temp1Name;
        playerLock2Name = temp2Name;
        playerLock3Name = temp3Name;
        playerLock4Name = temp4Name;
        playerLock5Name = temp5Name;





        // game objects
        if (resetOnLoad == true)
        {
          // Parenting is done here as well as in the coroutines, so each player already sits under
          // its hex before the first poll, which comes 0.9 s or more later.
          player1.transform.parent = worldHex1.transform;
          worldHex1.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + locker1Name);
          player2.transform.parent = worldHex2.transform;
          worldHex2.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + locker2Name);
          player3.transform.parent = worldHex3.transform;
          worldHex3.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + locker3Name);
          player4.transform.parent = worldHex4.transform;
          worldHex4.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + locker4Name);
          player5.transform.parent = worldHex5.transform;
          worldHex5.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + locker5Name);

          // Saves before the loops start, so a quit within the first second still keeps the reset
          // board.
          ResetOnLoad();
        }

        // coroutines
        StartCoroutine("multiThread1");
        StartCoroutine("multiThread2");
        StartCoroutine("multiThread3");
        StartCoroutine("multiThread4");
        StartCoroutine("multiThread5");
    }

    /// <summary>
    /// Credits balcony time to whichever player stands on the balcony. It uses the static location
    /// values as they are when this object wakes, before this object's Start reads PlayerPrefs.
    /// Only the first match in slot order 1 to 5 gets energy, and zoneBElapsed is cleared only when
    /// there is a match. For example, modifier 0.5 and an elapsed value of 3 add 0.5 × 4 × 100 × 3
    /// = 600.
    /// </summary>
    private void Awake()
    {
      if (player1Location == "PlayerPanelBalcLeft")

      {
        playerTapEnergy.player1EnergyCurrent += playerTapEnergy.p1EnergyModifier * 4 * 100 * (float)ZoneManager.zoneBElapsed;
        ZoneManager.zoneBElapsed = 0;
      }

      else if (player2Location == "PlayerPanelBalcLeft")

      {
        playerTapEnergy.player2EnergyCurrent += playerTapEnergy.p2EnergyModifier * 4 * 100 * (float)ZoneManager.zoneBElapsed;
        ZoneManager.zoneBElapsed = 0;
      }

      else if (player3Location == "PlayerPanelBalcLeft")

      {
        playerTapEnergy.player3EnergyCurrent += playerTapEnergy.p3EnergyModifier * 4 * 100 * (float)ZoneManager.zoneBElapsed;
        ZoneManager.zoneBElapsed = 0;
      }

      else if (player4Location == "PlayerPanelBalcLeft")

      {
        playerTapEnergy.player4EnergyCurrent += playerTapEnergy.p4EnergyModifier * 4 * 100 * (float)ZoneManager.zoneBElapsed;
        ZoneManager.zoneBElapsed = 0;
      }

      else if (player5Location == "PlayerPanelBalcLeft")

      {
        playerTapEnergy.player5EnergyCurrent += playerTapEnergy.p5EnergyModifier * 4 * 100 * (float)ZoneManager.zoneBElapsed;
        ZoneManager.zoneBElapsed = 0;
      }
      else
      {
        // With no one on the balcony, zoneBElapsed is left as it is and can be credited on a later
        // wake.
        Debug.Log("no one is on the balcony");
      }

    }
 

    //--- DRAG DROP BOARD BUTTON FUNCTIONS ---//
    public void DragDropOn()
    {
        // Turns on drag mode by showing the zone panel and the stop button. Nothing else changes
        // until DragDropOff.
        ZonePanel.SetActive(true);
        stopDragButton.SetActive(true);
    }

    /// <summary>
    /// Ends drag mode. It hides the stop button, every panel image and every tray hex, then
    /// rebuilds the view from the current fields with the same deferred refresh calls that Start
    /// uses. Hiding comes first because the refresh methods only show images, so a panel a player
    /// has left would otherwise keep its old picture.
    /// </summary>
    public void DragDropOff()
    {
        ZonePanel.SetActive(true);
        stopDragButton.SetActive(false);


        // locker-related information
        playerWorldB.SetActive(false);

        // The drill panel images are hidden here too, unlike in refreshStadiumWeek, so only the
        // panels whose location still matches reappear.
        playerWorld7a.SetActive(false);
        playerWorld8a.SetActive(false);
        playerWorld9a.SetActive(false);
        playerWorld10a.SetActive(false);

        worldHex1.SetActive(false);
        worldHex2.SetActive(false);
        worldHex3.SetActive(false);
        worldHex4.SetActive(false);
        worldHex5.SetActive(false);


        // reload
        Invoke("values_On", 0.0001f);

        // values_On is given a shorter delay than these image refreshes.
        Invoke("playerBName_On", 0.001f);
        Invoke("player7aName_On", 0.001f);
        Invoke("player8aName_On", 0.001f);
        Invoke("player9aName_On", 0.001f);
        Invoke("player10aName_On", 0.001f);

        Invoke("worldHex1_On", 0.001f);
        Invoke("worldHex2_On", 0.001f);
        Invoke("worldHex3_On", 0.001f);
        Invoke("worldHex4_On", 0.001f);
        Invoke("worldHex5_On", 0.001f);  
    }

    /// <summary>
    /// Brings each panel's visibility and collider into line with its Info and Player strings. The
    /// two are decided separately, so a panel can be shown while its collider is off. A value
    /// outside the ones listed changes nothing, so the earlier state stays.
    /// </summary>
    public void LockerButtonPressed()
    {
        //---balcony B---//
        if (panelBInfo == "empty")

        {
          PanelB.SetActive(false);
        }

        else if (panelBInfo == "concession")

        {
          PanelB.SetActive(true);
        }


        //---panelB box collider activity---//
        if (panelBPlayer == "full")

        {
        // A full panel's BoxCollider2D is turned off. An empty, null or blank Player string turns
        // it on, and any other text leaves it alone.
        PanelB.GetComponent<BoxCollider2D>().enabled = false;
        }

        else if (panelBPlayer == "empty" || panelBPlayer == null || panelBPlayer == string.Empty)

        {
        PanelB.GetComponent<BoxCollider2D>().enabled = true;
        }


        //---7a---//
        if (panel7aInfo == "empty")

        {
          // coach hides the panel just as empty does. Only the five training values show it, so
          // recepTrain2 and recepTrain3 leave the panel in its current state here.
          Panel7a.SetActive(false);
        }

        else if (panel7aInfo == "coach")

        {
          Panel7a.SetActive(false);
        }

        else if (panel7aInfo == "recepTrain1")

        {
          Panel7a.SetActive(true);
        }

        else if (panel7aInfo == "xpTrain1")

        {
          Panel7a.SetActive(true);
        }

        else if (panel7aInfo == "fgTrain1")

        {
          Panel7a.SetActive(true);
        }

        else if (panel7aInfo == "ptTrain1")

        {
          Panel7a.SetActive(true);
        }

        else if (panel7aInfo == "ryTrain1")

        {
          Panel7a.SetActive(true);
        }


        //---panel7a box collider activity---//
        if (panel7aPlayer == "full")

        {
        Panel7a.GetComponent<BoxCollider2D>().enabled = false;
        }

        else if (panel7aPlayer == "empty" || panel7aPlayer == null || panel7aPlayer == string.Empty)

        {
        Panel7a.GetComponent<BoxCollider2D>().enabled = true;
        }


        //---8a---//
        if (panel8aInfo == "empty")

        {
          // Zone 8a follows the same rules as zone 7a, and so do zones 9a and 10a below.
          Panel8a.SetActive(false);
        }

        else if (panel8aInfo == "coach")

        {
          Panel8a.SetActive(false);
        }

        else if (panel8aInfo == "recepTrain1")

        {
          Panel8a.SetActive(true);
        }

        else if (panel8aInfo == "xpTrain1")

        {
          Panel8a.SetActive(true);
        }

        else if (panel8aInfo == "fgTrain1")

        {
          Panel8a.SetActive(true);
        }

        else if (panel8aInfo == "ptTrain1")

        {
          Panel8a.SetActive(true);
        }

        else if (panel8aInfo == "ryTrain1")

        {
          Panel8a.SetActive(true);
        }


        //---panel8a box collider activity---//
        if (panel8aPlayer == "full")

        {
        Panel8a.GetComponent<BoxCollider2D>().enabled = false;
        }

        else if (panel8aPlayer == "empty" || panel8aPlayer == null || panel8aPlayer == string.Empty)

        {
        Panel8a.GetComponent<BoxCollider2D>().enabled = true;
        }



        //---9a---//
        if (panel9aInfo == "empty")

        {
          Panel9a.SetActive(false);
        }

        else if (panel9aInfo == "coach")

        {
          Panel9a.SetActive(false);
        }

        else if (panel9aInfo == "recepTrain1")

        {
          Panel9a.SetActive(true);
        }

        else if (panel9aInfo == "xpTrain1")

        {
          Panel9a.SetActive(true);
        }

        else if (panel9aInfo == "fgTrain1")

        {
          Panel9a.SetActive(true);
        }

        else if (panel9aInfo == "ptTrain1")

        {
          Panel9a.SetActive(true);
        }

        else if (panel9aInfo == "ryTrain1")

        {
          Panel9a.SetActive(true);
        }



        //---panel9a box collider activity---//
        if (panel9aPlayer == "full")

        {
        Panel9a.GetComponent<BoxCollider2D>().enabled = false;
        }

        else if (panel9aPlayer == "empty" || panel9aPlayer == null || panel9aPlayer == string.Empty)

        {
        Panel9a.GetComponent<BoxCollider2D>().enabled = true;
        }
        

        //---10a---//
        if (panel10aInfo == "empty")

        {
          Panel10a.SetActive(false);
        }

        else if (panel10aInfo == "coach")

        {
          Panel10a.SetActive(false);
        }

        else if (panel10aInfo == "recepTrain1")

        {
          Panel10a.SetActive(true);
        }

        else if (panel10aInfo == "xpTrain1")

        {
          Panel10a.SetActive(true);
        }

        else if (panel10aInfo == "fgTrain1")

        {
          Panel10a.SetActive(true);
        }

        else if (panel10aInfo == "ptTrain1")

        {
          Panel10a.SetActive(true);
        }

        else if (panel10aInfo == "ryTrain1")

        {
          Panel10a.SetActive(true);
        }


        //---panel10a box collider activity---//
        if (panel10aPlayer == "full")

        {
        Panel10a.GetComponent<BoxCollider2D>().enabled = false;
        }

        else if (panel10aPlayer == "empty" || panel10aPlayer == null || panel10aPlayer == string.Empty)

        {
        Panel10a.GetComponent<BoxCollider2D>().enabled = true;
        }
    }


    //--- LOCKER ON OPTIONS ---//

    public void locker1_On()
    {
        // Shows player 1 with the sprite named by locker1Name, and locker2_On to locker5_On do the
        // same for their slots. If no sprite has that name, the renderer gets a null sprite and
        // draws nothing.
        player1.SetActive(true);

        player1.transform.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/" + locker1Name);
    }

    public void locker2_On()
    {
        player2.SetActive(true);

        player2.transform.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/" + locker2Name);
    }

    public void locker3_On()
    {
        player3.SetActive(true);

        player3.transform.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/" + locker3Name);
    }

    public void locker4_On()
    {
        player4.SetActive(true);

        player4.transform.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/" + locker4Name);
    }

    public void locker5_On()
    {
        player5.SetActive(true);

        player5.transform.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/" + locker5Name);
    }
        
    /// <summary>
    /// Shows the balcony image with playerBName if any of the five players stands on the balcony.
    /// Every branch does the same thing, so the chain only checks whether someone is there. If no
    /// one is, panelBPlayer becomes empty, and values_On then turns that into a playerBValue of 0.
    /// </summary>
    public void playerBName_On()

    {
        if (player1Location == "PlayerPanelBalcLeft")

        {

        playerWorldB.SetActive(true);
        playerWorldB.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + playerBName);
        }

        else if (player2Location == "PlayerPanelBalcLeft")

        {

        playerWorldB.SetActive(true);
        playerWorldB.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + playerBName);
        }

        else if (player3Location == "PlayerPanelBalcLeft")

        {

        playerWorldB.SetActive(true);
        playerWorldB.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + playerBName);
        }

        else if (player4Location == "PlayerPanelBalcLeft")

        {

        playerWorldB.SetActive(true);
        playerWorldB.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + playerBName);
        }

        else if (player5Location == "PlayerPanelBalcLeft")

        {

        playerWorldB.SetActive(true);
        playerWorldB.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + playerBName);
        }

        else

        {
          panelBPlayer = "empty";
        }

        // zoneBEnergyTime is reset on every call, whether or not anyone is on the balcony.
        TrainingManager.zoneBEnergyTime = 0;
    }

    /// <summary>
    /// Does for zone 7a what playerBName_On does for the balcony: shows playerWorld7a with
    /// player7aName when some location is PlayerPanel7a, and otherwise marks the panel empty. It
    /// never sets the panel to full.
    /// </summary>
    public void player7aName_On()

    {
        if (player1Location == "PlayerPanel7a")

        {

        playerWorld7a.SetActive(true);
        playerWorld7a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player7aName);
        }

        else if (player2Location == "PlayerPanel7a")

        {

        playerWorld7a.SetActive(true);
        playerWorld7a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player7aName);
        }

        else if (player3Location == "PlayerPanel7a")

        {

        playerWorld7a.SetActive(true);
        playerWorld7a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player7aName);
        }

        else if (player4Location == "PlayerPanel7a")

        {

        playerWorld7a.SetActive(true);
        playerWorld7a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player7aName);
        }

        else if (player5Location == "PlayerPanel7a")

        {

        playerWorld7a.SetActive(true);
        playerWorld7a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player7aName);
        }

        else

        {
          panel7aPlayer = "empty";
        }
    }

    /// <summary>
    /// Zone 8a version of player7aName_On.
    /// </summary>
    public void player8aName_On()

    {
        if (player1Location == "PlayerPanel8a")

        {

        playerWorld8a.SetActive(true);
        playerWorld8a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player8aName);
        }

        else if (player2Location == "PlayerPanel8a")

        {

        playerWorld8a.SetActive(true);
        playerWorld8a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player8aName);
        }

        else if (player3Location == "PlayerPanel8a")

        {

        playerWorld8a.SetActive(true);
        playerWorld8a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player8aName);
        }

        else if (player4Location == "PlayerPanel8a")

        {

        playerWorld8a.SetActive(true);
        playerWorld8a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player8aName);
        }

        else if (player5Location == "PlayerPanel8a")

        {

        playerWorld8a.SetActive(true);
        playerWorld8a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player8aName);
        }

        else

        {
          panel8aPlayer = "empty";
        }
    }

    /// <summary>
    /// Zone 9a version of player7aName_On.
    /// </summary>
    public void player9aName_On()

    {
        if (player1Location == "PlayerPanel9a")

        {

        playerWorld9a.SetActive(true);
        playerWorld9a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player9aName);
        }

        else if (player2Location == "PlayerPanel9a")

        {

        playerWorld9a.SetActive(true);
        playerWorld9a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player9aName);
        }

        else if (player3Location == "PlayerPanel9a")

        {

        playerWorld9a.SetActive(true);
        playerWorld9a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player9aName);
        }

        else if (player4Location == "PlayerPanel9a")

        {

        playerWorld9a.SetActive(true);
        playerWorld9a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player9aName);
        }

        else if (player5Location == "PlayerPanel9a")

        {

        playerWorld9a.SetActive(true);
        playerWorld9a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player9aName);
        }

        else

        {
          panel9aPlayer = "empty";
        }
    }

    /// <summary>
    /// Zone 10a version of player7aName_On.
    /// </summary>
    public void player10aName_On()

    {
        if (player1Location == "PlayerPanel10a")

        {

        playerWorld10a.SetActive(true);
        playerWorld10a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player10aName);
        }

        else if (player2Location == "PlayerPanel10a")

        {

        playerWorld10a.SetActive(true);
        playerWorld10a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player10aName);
        }

        else if (player3Location == "PlayerPanel10a")

        {

        playerWorld10a.SetActive(true);
        playerWorld10a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player10aName);
        }

        else if (player4Location == "PlayerPanel10a")

        {

        playerWorld10a.SetActive(true);
        playerWorld10a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player10aName);
        }

        else if (player5Location == "PlayerPanel10a")

        {

        playerWorld10a.SetActive(true);
        playerWorld10a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player10aName);
        }

        else

        {
          panel10aPlayer = "empty";
        }
    }


    /// <summary>
    /// Shows slot 1's tray hex with playerLock1Name, but only while player 1 is in the tray. When
    /// the player is on a panel the hex is left as it is, which after DragDropOff means hidden.
    /// </summary>
    public void worldHex1_On()

    {
      if (player1Location == "PanelPlayerTray")

        {
        worldHex1.SetActive(true);
        worldHex1.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + playerLock1Name);
        }
    }

    /// <summary>
    /// Slot 2 version of worldHex1_On; worldHex3_On to worldHex5_On follow the same rule for their
    /// slots.
    /// </summary>
    public void worldHex2_On()

    {
      if (player2Location == "PanelPlayerTray")

        {
        worldHex2.SetActive(true);
        worldHex2.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + playerLock2Name);
        }
    }

    public void worldHex3_On()

    {
      if (player3Location == "PanelPlayerTray")

        {
        worldHex3.SetActive(true);
        worldHex3.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + playerLock3Name);
        }
    }

    public void worldHex4_On()

    {
      if (player4Location == "PanelPlayerTray")

        {
        worldHex4.SetActive(true);
        worldHex4.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + playerLock4Name);
        }
    }

    public void worldHex5_On()

    {
      if (player5Location == "PanelPlayerTray")

        {
        worldHex5.SetActive(true);
        worldHex5.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + playerLock5Name);
        }
    }

    /// <summary>
    /// Turns the time ZoneManager has counted for each zone since the last call into
    /// TrainingManager progress, and switches each zone's timer flag on or off from panel
    /// occupancy. An occupied zone with a training value uses up its elapsed time, so a second call
    /// straight after adds nothing. A zone with any other info value keeps its elapsed time for a
    /// later call.
    /// </summary>
    public void values_On()
    {
        
        //---panelB values---//
        if (panelBPlayer == "full")

        {
        // playerBValue follows balcony occupancy: 3 when full, 0 when empty, and unchanged for any
        // other text, null included.
        playerBValue = 3f;
        }

        else if (panelBPlayer == "empty")

        {
        playerBValue = 0f;
        }



        //---panel7a values---//

        if (panel7aPlayer == "full")
        {
            // While TimerMaster marks zone 7a as stopped, any time counted during the stop is
            // discarded before it can be credited.
            if (TimerMaster.timerStoped7a == 1)

            {
              ZoneManager.zone7aElapsed = 0;
            }

            // recepTrain1 to recepTrain3 and the four other training values all credit time the
            // same way; the branches differ only in the value they match.
            if (panel7aInfo == "recepTrain1" || panel7aInfo == "recepTrain2" || panel7aInfo == "recepTrain3")

            {
              TimerMaster.zone7aTimerOn = true;

              // Only whole units are credited, because the cast truncates: 3.9 elapsed adds 3. If
              // the sum would pass the cap, the total is set just below the cap instead. With cap
              // 1000, a total of 995 plus elapsed 7.8 gives 995 + 7 = 1002, which is over, so the
              // total becomes 999 + 0.9 = 999.9. A total of 995 plus 3.6 gives 998. A sum exactly
              // equal to the cap is not over it and is kept.
              if (TrainingManager.zone7aTime + (int)ZoneManager.zone7aElapsed > zone7aMilestoneCap)

              {
                TrainingManager.zone7aTime = zone7aMilestoneCap - 1;
                TrainingManager.zone7aTime += 0.9f;
                // Energy time takes the full fractional elapsed in both branches, so it keeps
                // growing after the zone total has settled at the cap.
                TrainingManager.zone7aEnergyTime += (float)ZoneManager.zone7aElapsed;  
              }

              else

              {
                TrainingManager.zone7aTime += (int)ZoneManager.zone7aElapsed;
                TrainingManager.zone7aEnergyTime += (float)ZoneManager.zone7aElapsed;
              }

              // Elapsed time is cleared only inside a matched training branch. A full panel whose
              // info is coach, empty or anything else keeps counting.
              ZoneManager.zone7aElapsed = 0;
            }

            else if (panel7aInfo == "xpTrain1")

            {
              TimerMaster.zone7aTimerOn = true;

              if (TrainingManager.zone7aTime + (int)ZoneManager.zone7aElapsed > zone7aMilestoneCap)

              {
                TrainingManager.zone7aTime = zone7aMilestoneCap - 1;
                TrainingManager.zone7aTime += 0.9f;
                TrainingManager.zone7aEnergyTime += (float)ZoneManager.zone7aElapsed;
              }

              else

              {
                TrainingManager.zone7aTime += (int)ZoneManager.zone7aElapsed;
                TrainingManager.zone7aEnergyTime += (float)ZoneManager.zone7aElapsed;
              }


              ZoneManager.zone7aElapsed = 0;
            }


            else if (panel7aInfo == "fgTrain1")

            {
              TimerMaster.zone7aTimerOn = true;

              if (TrainingManager.zone7aTime + (int)ZoneManager.zone7aElapsed > zone7aMilestoneCap)

              {
                TrainingManager.zone7aTime = zone7aMilestoneCap - 1;
                TrainingManager.zone7aTime += 0.9f;
                TrainingManager.zone7aEnergyTime += (float)ZoneManager.zone7aElapsed;
              }

              else

              {
                TrainingManager.zone7aTime += (int)ZoneManager.zone7aElapsed;
                TrainingManager.zone7aEnergyTime += (float)ZoneManager.zone7aElapsed;
              }

              ZoneManager.zone7aElapsed = 0;
            }

            else if (panel7aInfo == "ptTrain1")

            {
              TimerMaster.zone7aTimerOn = true;

              if (TrainingManager.zone7aTime + (int)ZoneManager.zone7aElapsed > zone7aMilestoneCap)

              {
                TrainingManager.zone7aTime = zone7aMilestoneCap - 1;
                TrainingManager.zone7aTime += 0.9f;
                TrainingManager.zone7aEnergyTime += (float)ZoneManager.zone7aElapsed;
              }

              else

              {
                TrainingManager.zone7aTime += (int)ZoneManager.zone7aElapsed;
                TrainingManager.zone7aEnergyTime += (float)ZoneManager.zone7aElapsed;
              }

              ZoneManager.zone7aElapsed = 0;
            }

            else if (panel7aInfo == "ryTrain1")

            {
              TimerMaster.zone7aTimerOn = true;

              if (TrainingManager.zone7aTime + (int)ZoneManager.zone7aElapsed > zone7aMilestoneCap)

              {
                TrainingManager.zone7aTime = zone7aMilestoneCap - 1;
                TrainingManager.zone7aTime += 0.9f;
                TrainingManager.zone7aEnergyTime += (float)ZoneManager.zone7aElapsed;
              }

              else

              {
                TrainingManager.zone7aTime += (int)ZoneManager.zone7aElapsed;
                TrainingManager.zone7aEnergyTime += (float)ZoneManager.zone7aElapsed;
              }

              ZoneManager.zone7aElapsed = 0;
            }
        }

        else if (panel7aPlayer == "empty")
        {
          // An empty zone turns its timer flag off and discards the counted time. Any other
          // occupancy text, such as null, changes neither.
          TimerMaster.zone7aTimerOn = false;

          ZoneManager.zone7aElapsed = 0;
        }


        //---panel8a values---//

        if (panel8aPlayer == "full")
        {
            // Zones 8a, 9a and 10a repeat the zone 7a rules, each with its own stop flag, timer
            // flag, elapsed time, total and cap.
            if (TimerMaster.timerStoped8a == 1)

            {
              ZoneManager.zone8aElapsed = 0;
            }

            if (panel8aInfo == "recepTrain1" || panel8aInfo == "recepTrain2" || panel8aInfo == "recepTrain3")

            {
              TimerMaster.zone8aTimerOn = true;

              if (TrainingManager.zone8aTime + (int)ZoneManager.zone8aElapsed > zone8aMilestoneCap)

              {
                TrainingManager.zone8aTime = zone8aMilestoneCap - 1;
                TrainingManager.zone8aTime += 0.9f;
                TrainingManager.zone8aEnergyTime += (float)ZoneManager.zone8aElapsed;
              }

              else

              {
                TrainingManager.zone8aTime += (int)ZoneManager.zone8aElapsed;
                TrainingManager.zone8aEnergyTime += (float)ZoneManager.zone8aElapsed;
              }

              ZoneManager.zone8aElapsed = 0;
            }

            else if (panel8aInfo == "xpTrain1")

            {
              TimerMaster.zone8aTimerOn = true;

              if (TrainingManager.zone8aTime + (int)ZoneManager.zone8aElapsed > zone8aMilestoneCap)

              {
                TrainingManager.zone8aTime = zone8aMilestoneCap - 1;
                TrainingManager.zone8aTime += 0.9f;
                TrainingManager.zone8aEnergyTime += (float)ZoneManager.zone8aElapsed;
              }

              else

              {
                TrainingManager.zone8aTime += (int)ZoneManager.zone8aElapsed;
                TrainingManager.zone8aEnergyTime += (float)ZoneManager.zone8aElapsed;
              }

              ZoneManager.zone8aElapsed = 0;
            }


            else if (panel8aInfo == "fgTrain1")

            {
              TimerMaster.zone8aTimerOn = true;

              if (TrainingManager.zone8aTime + (int)ZoneManager.zone8aElapsed > zone8aMilestoneCap)

              {
                TrainingManager.zone8aTime = zone8aMilestoneCap - 1;
                TrainingManager.zone8aTime += 0.9f;
                TrainingManager.zone8aEnergyTime += (float)ZoneManager.zone8aElapsed;
              }

              else

              {
                TrainingManager.zone8aTime += (int)ZoneManager.zone8aElapsed;
                TrainingManager.zone8aEnergyTime += (float)ZoneManager.zone8aElapsed;
              }

              ZoneManager.zone8aElapsed = 0;
            }

            else if (panel8aInfo == "ptTrain1")

            {
              TimerMaster.zone8aTimerOn = true;

              if (TrainingManager.zone8aTime + (int)ZoneManager.zone8aElapsed > zone8aMilestoneCap)

              {
                TrainingManager.zone8aTime = zone8aMilestoneCap - 1;
                TrainingManager.zone8aTime += 0.9f;
                TrainingManager.zone8aEnergyTime += (float)ZoneManager.zone8aElapsed;
              }

              else

              {
                TrainingManager.zone8aTime += (int)ZoneManager.zone8aElapsed;
                TrainingManager.zone8aEnergyTime += (float)ZoneManager.zone8aElapsed;
              }

              ZoneManager.zone8aElapsed = 0;
            }

            else if (panel8aInfo == "ryTrain1")

            {
              TimerMaster.zone8aTimerOn = true;

              if (TrainingManager.zone8aTime + (int)ZoneManager.zone8aElapsed > zone8aMilestoneCap)

              {
                TrainingManager.zone8aTime = zone8aMilestoneCap - 1;
                TrainingManager.zone8aTime += 0.9f;
                TrainingManager.zone8aEnergyTime += (float)ZoneManager.zone8aElapsed;
              }

              else

              {
                TrainingManager.zone8aTime += (int)ZoneManager.zone8aElapsed;
                TrainingManager.zone8aEnergyTime += (float)ZoneManager.zone8aElapsed;
              }

              ZoneManager.zone8aElapsed = 0;
            }
        }

        else if (panel8aPlayer == "empty")
        {
          TimerMaster.zone8aTimerOn = false;

          ZoneManager.zone8aElapsed = 0;
        }


        

        //---panel9a values---//

        if (panel9aPlayer == "full")
        {
            // Zone 9a: same rules as zone 7a.
            if (TimerMaster.timerStoped9a == 1)

            {
              ZoneManager.zone9aElapsed = 0;
            }

            if (panel9aInfo == "recepTrain1" || panel9aInfo == "recepTrain2" || panel9aInfo == "recepTrain3")

            {
              TimerMaster.zone9aTimerOn = true;

              if (TrainingManager.zone9aTime + (int)ZoneManager.zone9aElapsed > zone9aMilestoneCap)

              {
                TrainingManager.zone9aTime = zone9aMilestoneCap - 1;
                TrainingManager.zone9aTime += 0.9f;
                TrainingManager.zone9aEnergyTime += (float)ZoneManager.zone9aElapsed; 
              }

              else

              {
                TrainingManager.zone9aTime += (int)ZoneManager.zone9aElapsed;
                TrainingManager.zone9aEnergyTime += (float)ZoneManager.zone9aElapsed;
              }

              ZoneManager.zone9aElapsed = 0;
            }

            else if (panel9aInfo == "xpTrain1")

            {
              TimerMaster.zone9aTimerOn = true;

              if (TrainingManager.zone9aTime + (int)ZoneManager.zone9aElapsed > zone9aMilestoneCap)

              {
                TrainingManager.zone9aTime = zone9aMilestoneCap - 1;
                TrainingManager.zone9aTime += 0.9f;
                TrainingManager.zone9aEnergyTime += (float)ZoneManager.zone9aElapsed;
              }

              else

              {
                TrainingManager.zone9aTime += (int)ZoneManager.zone9aElapsed;
                TrainingManager.zone9aEnergyTime += (float)ZoneManager.zone9aElapsed;
              }

              ZoneManager.zone9aElapsed = 0;
            }


            else if (panel9aInfo == "fgTrain1")

            {
              TimerMaster.zone9aTimerOn = true;

              if (TrainingManager.zone9aTime + (int)ZoneManager.zone9aElapsed > zone9aMilestoneCap)

              {
                TrainingManager.zone9aTime = zone9aMilestoneCap - 1;
                TrainingManager.zone9aTime += 0.9f;
                TrainingManager.zone9aEnergyTime += (float)ZoneManager.zone9aElapsed;
              }

              else

              {
                TrainingManager.zone9aTime += (int)ZoneManager.zone9aElapsed;
                TrainingManager.zone9aEnergyTime += (float)ZoneManager.zone9aElapsed;
              }

              ZoneManager.zone9aElapsed = 0;
            }

            else if (panel9aInfo == "ptTrain1")

            {
              TimerMaster.zone9aTimerOn = true;

              if (TrainingManager.zone9aTime + (int)ZoneManager.zone9aElapsed > zone9aMilestoneCap)

              {
                TrainingManager.zone9aTime = zone9aMilestoneCap - 1;
                TrainingManager.zone9aTime += 0.9f;
                TrainingManager.zone9aEnergyTime += (float)ZoneManager.zone9aElapsed;
              }

              else

              {
                TrainingManager.zone9aTime += (int)ZoneManager.zone9aElapsed;
                TrainingManager.zone9aEnergyTime += (float)ZoneManager.zone9aElapsed;
              }

              ZoneManager.zone9aElapsed = 0;
            }

            else if (panel9aInfo == "ryTrain1")

            {
              TimerMaster.zone9aTimerOn = true;

              if (TrainingManager.zone9aTime + (int)ZoneManager.zone9aElapsed > zone9aMilestoneCap)

              {
                TrainingManager.zone9aTime = zone9aMilestoneCap - 1;
                TrainingManager.zone9aTime += 0.9f;
                TrainingManager.zone9aEnergyTime += (float)ZoneManager.zone9aElapsed;
              }

              else

              {
                TrainingManager.zone9aTime += (int)ZoneManager.zone9aElapsed;
                TrainingManager.zone9aEnergyTime += (float)ZoneManager.zone9aElapsed ;
              }

              ZoneManager.zone9aElapsed = 0;
            }
        }

        else if (panel9aPlayer == "empty")
        {
          TimerMaster.zone9aTimerOn = false;

          ZoneManager.zone9aElapsed = 0;
        }



        //---panel10a values---//

        if (panel10aPlayer == "full")
        {
            // Zone 10a: same rules as zone 7a.
            if (TimerMaster.timerStoped10a == 1)

            {
              ZoneManager.zone10aElapsed = 0;
            }

            if (panel10aInfo == "recepTrain1" || panel10aInfo == "recepTrain2" || panel10aInfo == "recepTrain3")

            {
              TimerMaster.zone10aTimerOn = true;

              if (TrainingManager.zone10aTime + (int)ZoneManager.zone10aElapsed > zone10aMilestoneCap)

              {
                TrainingManager.zone10aTime = zone10aMilestoneCap - 1;
                TrainingManager.zone10aTime += 0.9f;
                TrainingManager.zone10aEnergyTime += (float)ZoneManager.zone10aElapsed; 
              }

              else

              {
                TrainingManager.zone10aTime += (int)ZoneManager.zone10aElapsed;
                TrainingManager.zone10aEnergyTime += (float)ZoneManager.zone10aElapsed;
              }

            ZoneManager.zone10aElapsed = 0;
            }

            else if (panel10aInfo == "xpTrain1")

            {
              TimerMaster.zone10aTimerOn = true;

              if (TrainingManager.zone10aTime + (int)ZoneManager.zone10aElapsed > zone10aMilestoneCap)

              {
                TrainingManager.zone10aTime = zone10aMilestoneCap - 1;
                TrainingManager.zone10aTime += 0.9f;
                TrainingManager.zone10aEnergyTime += (float)ZoneManager.zone10aElapsed;
              }

              else

              {
                TrainingManager.zone10aTime += (int)ZoneManager.zone10aElapsed;
                TrainingManager.zone10aEnergyTime += (float)ZoneManager.zone10aElapsed;
              }


            ZoneManager.zone10aElapsed = 0;
            }


            else if (panel10aInfo == "fgTrain1")

            {
              TimerMaster.zone10aTimerOn = true;

              if (TrainingManager.zone10aTime + (int)ZoneManager.zone10aElapsed > zone10aMilestoneCap)

              {
                TrainingManager.zone10aTime = zone10aMilestoneCap - 1;
                TrainingManager.zone10aTime += 0.9f;
                TrainingManager.zone10aEnergyTime += (float)ZoneManager.zone10aElapsed;
              }

              else

              {
                TrainingManager.zone10aTime += (int)ZoneManager.zone10aElapsed;
                TrainingManager.zone10aEnergyTime += (float)ZoneManager.zone10aElapsed;
              }

            ZoneManager.zone10aElapsed = 0;
            }

            else if (panel10aInfo == "ptTrain1")

            {
              TimerMaster.zone10aTimerOn = true;

              if (TrainingManager.zone10aTime + (int)ZoneManager.zone10aElapsed > zone10aMilestoneCap)

              {
                TrainingManager.zone10aTime = zone10aMilestoneCap - 1;
                TrainingManager.zone10aTime += 0.9f;
                TrainingManager.zone10aEnergyTime += (float)ZoneManager.zone10aElapsed;
              }

              else

              {
                TrainingManager.zone10aTime += (int)ZoneManager.zone10aElapsed;
                TrainingManager.zone10aEnergyTime += (float)ZoneManager.zone10aElapsed;
              }

            ZoneManager.zone10aElapsed = 0;
            }

            else if (panel10aInfo == "ryTrain1")

            {
              TimerMaster.zone10aTimerOn = true;

              if (TrainingManager.zone10aTime + (int)ZoneManager.zone10aElapsed > zone10aMilestoneCap)

              {
                TrainingManager.zone10aTime = zone10aMilestoneCap - 1;
                TrainingManager.zone10aTime += 0.9f;
                TrainingManager.zone10aEnergyTime += (float)ZoneManager.zone10aElapsed;
              }

              else

              {
                TrainingManager.zone10aTime += (int)ZoneManager.zone10aElapsed;
                TrainingManager.zone10aEnergyTime += (float)ZoneManager.zone10aElapsed ;
              }

            ZoneManager.zone10aElapsed = 0;
            }
        }

        else if (panel10aPlayer == "empty")
        {
          TimerMaster.zone10aTimerOn = false;

          ZoneManager.zone10aElapsed = 0;
        }
    }


    //--- LOCKER OFF OPTIONS ---//

    public void locker1_Off()
    {
        // Hides slot 1's tray hex and leaves the player object active. locker2_Off to locker5_Off
        // do the same for their slots.
        worldHex1.SetActive(false);
    }

    public void locker2_Off()
    {
        worldHex2.SetActive(false);
    }

    public void locker3_Off()
    {
        worldHex3.SetActive(false);
    }

    public void locker4_Off()
    {
        worldHex4.SetActive(false);
    }

    public void locker5_Off()
    {
        worldHex5.SetActive(false);
    }



    //--- PLAYER COLLIDER OPTIONS ---//

    public void playerColliderReset()
    {
      // Deactivates all five player objects. While multiThread1 is running it calls
      // playerColliderOn every 0.1 s, so this lasts at most about one poll.
      player1.SetActive(false);
      player2.SetActive(false);
      player3.SetActive(false);
      player4.SetActive(false);
      player5.SetActive(false);
    }

    /// <summary>
    /// Activates all five players, including slots with no locker name. Their colliders stay as
    /// Start left them.
    /// </summary>
    public void playerColliderOn()
    {
      player1.SetActive(true);
      player2.SetActive(true);
      player3.SetActive(true);
      player4.SetActive(true);
      player5.SetActive(true);
    }



    //--- COROUTINES ---//

    IEnumerator multiThread1() 
    {
      // Polls slot 1 forever after a 1.2 s delay. Every 0.1 s it parents player 1 under the panel
      // or hex its location names, refreshes that place's picture and copies the zone's total into
      // slot 1's copy. The other four loops do the same for their slots with start delays of 1.4,
      // 1.6, 0.9 and 1.0 s. Only this loop also reactivates all the players on each tick.
      yield return new WaitForSeconds(1.2f);

      while (true)
      {
        if (player1Location == "PlayerPanel7a")
        {
          player1.transform.parent = Panel7a.transform;

          // Slot 1's copy for zone 7a stops updating when player 1 leaves the zone and keeps the
          // last value copied.
          TrainingManager.zone7aTime1 = TrainingManager.zone7aTime;

          playerWorld7a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player7aName);
        }

        else if (player1Location == "PlayerPanel8a")
        {
          player1.transform.parent = Panel8a.transform;

          TrainingManager.zone8aTime1 = TrainingManager.zone8aTime;

          playerWorld8a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player8aName);
        }

        else if (player1Location == "PlayerPanel9a")
        {
          player1.transform.parent = Panel9a.transform;

          TrainingManager.zone9aTime1 = TrainingManager.zone9aTime;

          playerWorld9a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player9aName);
        }

        else if (player1Location == "PlayerPanel10a")
        {
          player1.transform.parent = Panel10a.transform;

          TrainingManager.zone10aTime1 = TrainingManager.zone10aTime;

          playerWorld10a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player10aName);
        }

        else if (player1Location == "PlayerPanelBalcLeft")
        {
          // The balcony has no zone total to copy, so only the parent and the picture are updated.
          player1.transform.parent = PanelB.transform;

          playerWorldB.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + playerBName);
        }

        else if (player1Location == "PanelPlayerTray")
        {
          // In the tray the player sits under its own hex, and the hex shows the locker name
          // rather than the lock name that worldHex1_On uses. After a reset the two names are
          // equal.
          player1.transform.parent = worldHex1.transform;

          worldHex1.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + locker1Name);

          // Grants tray energy only once. checkP1 is 1 on the first tray tick and 0 afterwards.
          // With modifier 2 and panelPlayerEnergyTime 30, the first tick adds 1 × 2 × 4 × 30 = 240
          // and every later tick adds 0 × 240 = 0.
          playerTapEnergy.player1EnergyCurrent += ( checkP1*(playerTapEnergy.p1EnergyModifier * 4 * (float)TrainingManager.panelPlayerEnergyTime));
          checkP1 = 0;
        }

       // Runs on every tick whatever the location, so a playerColliderReset is undone within 0.1
       // s.
       playerColliderOn();

      // This wait sets how long a location change can take to show: up to about 0.1 s.
      yield return new WaitForSeconds(0.1f);
      }
      
    }

    IEnumerator multiThread2() 
    {
      // Slot 2 loop with the same steps as multiThread1, except that it does not call
      // playerColliderOn.
      yield return new WaitForSeconds(1.4f);
      
      while (true)
      {
        if (player2Location == "PlayerPanel7a")
        {
          player2.transform.parent = Panel7a.transform;

          TrainingManager.zone7aTime2 = TrainingManager.zone7aTime;

          playerWorld7a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player7aName);
        }

        else if (player2Location == "PlayerPanel8a")
        {
          player2.transform.parent = Panel8a.transform;

          TrainingManager.zone8aTime2 = TrainingManager.zone8aTime;

          playerWorld8a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player8aName);
        }

        else if (player2Location == "PlayerPanel9a")
        {
          player2.transform.parent = Panel9a.transform;

          TrainingManager.zone9aTime2 = TrainingManager.zone9aTime;

          playerWorld9a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player9aName);
        }

        else if (player2Location == "PlayerPanel10a")
        {
          player2.transform.parent = Panel10a.transform;

          TrainingManager.zone10aTime2 = TrainingManager.zone10aTime;

          playerWorld10a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player10aName);
        }

        else if (player2Location == "PlayerPanelBalcLeft")
        {
          player2.transform.parent = PanelB.transform;

          playerWorldB.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + playerBName);
        }

        else if (player2Location == "PanelPlayerTray")
        {
          player2.transform.parent = worldHex2.transform;

          worldHex2.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + locker2Name);

          // Slot 2's one-shot tray grant works like slot 1's, using checkP2 and p2EnergyModifier.
          playerTapEnergy.player2EnergyCurrent += ( checkP2*(playerTapEnergy.p2EnergyModifier * 4 * (float)TrainingManager.panelPlayerEnergyTime));
          checkP2 = 0;
        }

      yield return new WaitForSeconds(0.1f);
      }
    }

    IEnumerator multiThread3() 
    {
      // Slot 3 loop; its first poll comes after 1.6 s, the latest of the five.
      yield return new WaitForSeconds(1.6f);
      
      while (true)
      {
        if (player3Location == "PlayerPanel7a")
        {
          player3.transform.parent = Panel7a.transform;

          TrainingManager.zone7aTime3 = TrainingManager.zone7aTime;

          playerWorld7a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player7aName);
        }

        else if (player3Location == "PlayerPanel8a")
        {
          player3.transform.parent = Panel8a.transform;

          TrainingManager.zone8aTime3 = TrainingManager.zone8aTime;

          playerWorld8a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player8aName);
        }

        else if (player3Location == "PlayerPanel9a")
        {
          player3.transform.parent = Panel9a.transform;

          TrainingManager.zone9aTime3 = TrainingManager.zone9aTime;

          playerWorld9a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player9aName);
        }

        else if (player3Location == "PlayerPanel10a")
        {
          player3.transform.parent = Panel10a.transform;

          TrainingManager.zone10aTime3 = TrainingManager.zone10aTime;

          playerWorld10a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player10aName);
        }

        else if (player3Location == "PlayerPanelBalcLeft")
        {
          player3.transform.parent = PanelB.transform;

          playerWorldB.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + playerBName);
        }

        else if (player3Location == "PanelPlayerTray")
        {
          player3.transform.parent = worldHex3.transform;

          worldHex3.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + locker3Name);

          // Slot 3's one-shot tray grant, using checkP3.
          playerTapEnergy.player3EnergyCurrent += ( checkP3*(playerTapEnergy.p3EnergyModifier * 4 * (float)TrainingManager.panelPlayerEnergyTime));
          checkP3 = 0;
        }

      yield return new WaitForSeconds(0.1f);
      }
    }

    IEnumerator multiThread4() 
    {
      // Slot 4 loop; its first poll comes after 0.9 s, the earliest of the five.
      yield return new WaitForSeconds(0.9f);
      
      while (true)
      {
        if (player4Location == "PlayerPanel7a")
        {
          player4.transform.parent = Panel7a.transform;

          TrainingManager.zone7aTime4 = TrainingManager.zone7aTime;

          playerWorld7a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player7aName);
        }

        else if (player4Location == "PlayerPanel8a")
        {
          player4.transform.parent = Panel8a.transform;

          TrainingManager.zone8aTime4 = TrainingManager.zone8aTime;

          playerWorld8a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player8aName);
        }

        else if (player4Location == "PlayerPanel9a")
        {
          player4.transform.parent = Panel9a.transform;

          TrainingManager.zone9aTime4 = TrainingManager.zone9aTime;

          playerWorld9a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player9aName);
        }

        else if (player4Location == "PlayerPanel10a")
        {
          player4.transform.parent = Panel10a.transform;

          TrainingManager.zone10aTime4 = TrainingManager.zone10aTime;

          playerWorld10a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player10aName);
        }

        else if (player4Location == "PlayerPanelBalcLeft")
        {
          player4.transform.parent = PanelB.transform;

          playerWorldB.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + playerBName);
        }

        else if (player4Location == "PanelPlayerTray")
        {
          player4.transform.parent = worldHex4.transform;

          worldHex4.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + locker4Name);

          // Slot 4's one-shot tray grant, using checkP4.
          playerTapEnergy.player4EnergyCurrent += ( checkP4*(playerTapEnergy.p4EnergyModifier * 4 * (float)TrainingManager.panelPlayerEnergyTime));
          checkP4 = 0;
        }

      yield return new WaitForSeconds(0.1f);
      }
    }

    IEnumerator multiThread5() 
    {
      // Slot 5 loop; its first poll comes after 1.0 s.
      yield return new WaitForSeconds(1.0f);
      
      while (true)
      {
        if (player5Location == "PlayerPanel7a")
        {
          player5.transform.parent = Panel7a.transform;

          TrainingManager.zone7aTime5 = TrainingManager.zone7aTime;
          playerWorld7a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player7aName);
          
        }

        else if (player5Location == "PlayerPanel8a")
        {
          player5.transform.parent = Panel8a.transform;

          TrainingManager.zone8aTime5 = TrainingManager.zone8aTime;
          playerWorld8a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player8aName);
        }

        else if (player5Location == "PlayerPanel9a")
        {
          player5.transform.parent = Panel9a.transform;

          TrainingManager.zone9aTime5 = TrainingManager.zone9aTime;

          playerWorld9a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player9aName);
        }

        else if (player5Location == "PlayerPanel10a")
        {
          player5.transform.parent = Panel10a.transform;

          TrainingManager.zone10aTime5 = TrainingManager.zone10aTime;

          playerWorld10a.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + player10aName);
        }

        else if (player5Location == "PlayerPanelBalcLeft")
        {
          player5.transform.parent = PanelB.transform;

          playerWorldB.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + playerBName);
        }

        else if (player5Location == "PanelPlayerTray")
        {
          player5.transform.parent = worldHex5.transform;

          worldHex5.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + locker5Name);

          // Slot 5's one-shot tray grant, using checkP5.
          playerTapEnergy.player5EnergyCurrent += ( checkP5*(playerTapEnergy.p5EnergyModifier * 4 * (float)TrainingManager.panelPlayerEnergyTime));
          checkP5 = 0;
        }

      yield return new WaitForSeconds(0.1f);
      }
    }


    //--- game loading and ending preferences ---//
    void savePlayerStadiumManagerPrefs()
    {
        //---global int/strings---//
        PlayerPrefs.SetString("newWeekPrefs", newWeek);

        // Writes the static board fields under the same key names Start reads, and
        // PlayerPrefs.Save at the end flushes them to disk. A key renamed on only one side makes
        // that value fall back to its default on the next load.
        PlayerPrefs.SetString("player1LocationPrefs", player1Location);
        PlayerPrefs.SetString("player2LocationPrefs", player2Location);
        PlayerPrefs.SetString("player3LocationPrefs", player3Location);
        PlayerPrefs.SetString("player4LocationPrefs", player4Location);
        PlayerPrefs.SetString("player5LocationPrefs", player5Location);

        // The temp names have no keys of their own; Start rebuilds them from the locker keys
        // written here.
        PlayerPrefs.SetString("playerBNamePrefs", playerBName);
        PlayerPrefs.SetString("player7aNamePrefs", player7aName);
        PlayerPrefs.SetString("player8aNamePrefs", player8aName);
        PlayerPrefs.SetString("player9aNamePrefs", player9aName);
        PlayerPrefs.SetString("player10aNamePrefs", player10aName);

        PlayerPrefs.SetString("playerLock1NamePrefs", playerLock1Name);
        PlayerPrefs.SetString("playerLock2NamePrefs", playerLock2Name);
        PlayerPrefs.SetString("playerLock3NamePrefs", playerLock3Name);
        PlayerPrefs.SetString("playerLock4NamePrefs", playerLock4Name);
        PlayerPrefs.SetString("playerLock5NamePrefs", playerLock5Name);

        PlayerPrefs.SetString("locker1NamePrefs", locker1Name);
        PlayerPrefs.SetString("locker2NamePrefs", locker2Name);
        PlayerPrefs.SetString("locker3NamePrefs", locker3Name);
        PlayerPrefs.SetString("locker4NamePrefs", locker4Name);
        PlayerPrefs.SetString("locker5NamePrefs", locker5Name);

        // Occupancy is saved as it stands, so a panel that a Name_On method has marked empty loads
        // as empty next time.
        PlayerPrefs.SetString("panelBPlayerPrefs", panelBPlayer);
        PlayerPrefs.SetString("panel7aPlayerPrefs", panel7aPlayer);
        PlayerPrefs.SetString("panel8aPlayerPrefs", panel8aPlayer);
        PlayerPrefs.SetString("panel9aPlayerPrefs", panel9aPlayer);
        PlayerPrefs.SetString("panel10aPlayerPrefs", panel10aPlayer);

        PlayerPrefs.SetString("panel7aInfoPrefs", panel7aInfo);
        PlayerPrefs.SetString("panel8aInfoPrefs", panel8aInfo);
        PlayerPrefs.SetString("panel9aInfoPrefs", panel9aInfo);
        PlayerPrefs.SetString("panel10aInfoPrefs", panel10aInfo);


        //---drill caps---//
        PlayerPrefs.SetInt("zone7aMilestoneCapPrefs", zone7aMilestoneCap);
        PlayerPrefs.SetInt("zone8aMilestoneCapPrefs", zone8aMilestoneCap);
        PlayerPrefs.SetInt("zone9aMilestoneCapPrefs", zone9aMilestoneCap);
        PlayerPrefs.SetInt("zone10aMilestoneCapPrefs", zone10aMilestoneCap);


    
        //---save---//
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Saves the board when the application quits.
    /// </summary>
    void OnApplicationQuit()
    {
       savePlayerStadiumManagerPrefs();
    }
    
    /// <summary>
    /// Saves when the application goes to the background, and runs Start again 0.1 s after it comes
    /// back, reloading the board from the prefs just written.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
      // Records the last pause flag passed in.
      paused = pauseStatus;
      
      if(paused == true){
        savePlayerStadiumManagerPrefs();
      }
      
      else if(paused == false){
        // Start rereads everything from PlayerPrefs. Because the pause save wrote newWeek as
        // false, this run takes the loading path unless something else has changed that key.
        Invoke("Start", 0.1f);
      }
    }


    /// <summary>
    /// Works like the pause handler with a shorter delay: losing focus saves, and gaining focus
    /// runs Start again after 0.05 s.
    /// </summary>
    void OnApplicationFocus(bool hasFocus)
    {
      focused = hasFocus;
      
      if(focused == true){
        // Focus and resume can both fire on the same return, so Start may run twice within about
        // 0.1 s. Each run restarts the loops and schedules values_On again.
        Invoke("Start", 0.05f);
      }
      
      else if(focused == false){
        savePlayerStadiumManagerPrefs();
      }
    }


    /// <summary>
    /// Saves the freshly reset board and lowers resetOnLoad. refreshStadiumWeek calls it after
    /// parenting the players under their hexes.
    /// </summary>
    void ResetOnLoad()
    {
      savePlayerStadiumManagerPrefs();
      resetOnLoad = false;
    }
}
