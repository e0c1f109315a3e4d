/*
 * Moves a player card with the pointer after a press held for a few frames, then, on release,
 * attaches the card to the panel its trigger last overlapped and updates the shared occupancy
 * state. Update turns the hold into the static dragReady that all instances share. OnBeginDrag
 * stores the pointer offset once the hold is ready, OnDrag makes the card follow the pointer, and
 * OnTriggerStay2D records the panel name and objColliding that OnEndDrag reads. OnEndDrag branches
 * on the card name, Player1 to Player5, and on the panel name. It frees the panel the card left,
 * marks the new one full, reparents the card under a panel object or the locker tray, and for the
 * four training panels sets that zone's time through TrainingManager. Panel drops then open the
 * player screen after a delay, and endDragDrop resets layout, rendering and drag flags at the end
 * of every release.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


/// <summary>
/// Attached to each draggable card. The three drag interfaces are how the EventSystem reaches
/// OnBeginDrag, OnDrag and OnEndDrag on the pressed card. OnDrop and OnPointerClick are plain
/// public methods, and the trigger methods are physics messages.
/// </summary>
public class Dragv2 : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    /// <summary>
    /// Switched into dragging mode at each ready drag start. turnOffDragging is called several
    /// times during a single release, once from each clean-up point and again from each endDragDrop
    /// call.
    /// </summary>
    public MasterCamera MasterCameraScript;
    /// <summary>
    /// Scene manager that supplies the player1 to player5 card objects, the panel objects,
    /// worldHex1 to worldHex5, LockerButtonPressed and values_On. The occupancy strings and
    /// locations are static on PlayerStadiumManager and are read through the class name.
    /// </summary>
    public PlayerStadiumManager PlayerStadiumScript;
    /// <summary>
    /// Parent given to a card dropped on the collider named PanelPlayerTray.
    /// </summary>
    public GameObject LockerPanelTray;
    public TrainingManager TrainingManagerScript;
    /// <summary>
    /// Instance on which autoOpenPlayerScreen invokes openPlayerScreen by name. The static
    /// playerDragged flag is reached through the class, not through this field.
    /// </summary>
    public playerTapInfo playerTapInfoScripts;
    /// <summary>
    /// Screen-space position of the card, taken at a ready drag start. Afterwards only its z is
    /// reused, so ScreenToWorldPoint places the card at the same distance from the camera as when
    /// the drag began.
    /// </summary>
    public Vector3 dist;
    /// <summary>
    /// Pointer x minus card x on the screen at drag start. Subtracting it from later pointer
    /// positions keeps the grab point under the pointer. For example, a card at x 300 and a pointer
    /// at 310 give posX 10, and a pointer later at 410 puts the card at 400.
    /// </summary>
    public float posX;
    /// <summary>
    /// The same offset on the y axis, used in the same way. A card at y 200 and a pointer at 190
    /// give posY -10, and a pointer at 290 then puts the card at 300.
    /// </summary>
    public float posY;
    /// <summary>
    /// Read only in the no-collision branch of OnEndDrag, where the card is reparented to it.
    /// </summary>
    public Transform parentToReturnTo;
    /// <summary>
    /// This card's GameObject name, copied at a ready drag start. OnEndDrag acts only on the values
    /// Player1 to Player5. Any other name skips every card branch but still runs the shared
    /// clean-up at the end.
    /// </summary>
    public string currentObjectName;
    /// <summary>
    /// Collider name derived in OnTriggerStay2D. OnEndDrag compares it with PlayerPanel7a,
    /// PlayerPanel8a, PlayerPanel9a, PlayerPanel10a, PlayerPanelBalcLeft and PanelPlayerTray.
    /// Nothing in this class clears it, so it keeps the name of the last collider overlapped, even
    /// after the card has left that collider.
    /// </summary>
    public string panelObjectName;
    /// <summary>
    /// Each card's own flag. It is set while this card's trigger overlaps any collider and cleared
    /// after each drop, so cards resting on panels do not set it for the card being dragged.
    /// </summary>
    public bool objColliding;
    public GameObject canvas;
    public GameObject soundEffect;
    /// <summary>
    /// Shared by every Dragv2 instance. It is 1 once the press has been held long enough and 0 on
    /// any frame the button is up. Each instance's Update writes it every frame, so every card sees
    /// the same value.
    /// </summary>
    public static int dragReady;
    /// <summary>
    /// Per-card hold counter that grows by 0.5 for each held frame. It is not scaled by
    /// Time.deltaTime, so the hold needed is a number of frames, and its length in seconds depends
    /// on the frame rate.
    /// </summary>
    public float pressCounter;
    int trigVibrate;
    int trigStop;
    
    

    /// <summary>
    /// Converts how long the primary mouse button has been held into dragReady. A press needs four
    /// frames: the counter reads 0.5, 1.0 and 1.5, then reaches 2 on the fourth held frame, which
    /// sets dragReady to 1.
    /// </summary>
    void Update()
    {
        // Any frame with the button up resets both the counter and the shared flag, so each new
        // press starts from zero.
        if (Input.GetMouseButton(0) == false)
        {
            pressCounter = 0f;
            dragReady = 0;
        }
        if (Input.GetMouseButton(0))
        {
            // Keeps growing for as long as the button is held. Only the threshold of 2 matters, so
            // values past it change nothing.
            pressCounter = pressCounter + 0.5f;
            if (pressCounter >= 2)
            {
                dragReady = 1;
            }
        }
    }

    /// <summary>
    /// Performs the same pointer-following placement as OnDrag, using the posX, posY and dist
    /// stored by the last ready OnBeginDrag. It has no hold check of its own.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x - posX, Input.mousePosition.y - posY, dist.z);
        // Camera.main is the camera tagged MainCamera. The z of curScreenPoint is taken as the
        // distance in front of that camera.
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint);
        transform.position = curPosition;
        transform.position = this.transform.position;

    }

    /// <summary>
    /// Starts a drag. playerDragged is raised for every drag, whether the hold is ready or not, and
    /// only endDragDrop lowers it.
    /// </summary>
    public void OnBeginDrag(PointerEventData eventData)
    {
        // Static flag on playerTapInfo, shared by all cards.
        playerTapInfo.playerDragged = true;
        // Remembered even for a hold that is too short, so a drop on nothing puts the card back
        // where it is. OnDrop on another card may overwrite it.
        parentToReturnTo = this.transform.parent;
        // If the hold is not yet long enough, nothing else is recorded. The card does not move,
        // and currentObjectName keeps whatever the last real drag stored.
        if (dragReady == 1)
        {
            // Stops the nearest HorizontalLayoutGroup on the card or its ancestors from
            // positioning its children while the card follows the pointer; OnEndDrag turns it back
            // on. GetComponentInParent returns null when no such group exists, and setting enabled
            // then throws.
            GetComponentInParent<HorizontalLayoutGroup>().enabled = false;
            // Card position in screen pixels, with z as its depth from the camera. The next two
            // lines use it to compute the grab offset.
            dist = Camera.main.WorldToScreenPoint(transform.position);
            posX = Input.mousePosition.x - dist.x;
            posY = Input.mousePosition.y - dist.y;
            // The sprite is shown only during a ready drag; endDragDrop hides it again.
            GetComponent<SpriteRenderer>().enabled = true;
            // Stored at drag start, so OnEndDrag dispatches on the name this card had when the
            // drag began.
            currentObjectName = this.gameObject.name;
            Debug.Log("OnBeginDrag!         ******");
            // Called on each ready drag start, before the camera is switched into dragging mode.
            PlayerStadiumScript.LockerButtonPressed();
            MasterCameraScript.turnOnDragging();
        }
        
    }

    /// <summary>
    /// Moves the card on every drag event while dragReady is 1. The flag is checked again on each
    /// event, not only at drag start. If it turns 1 during a drag that began too early, the card
    /// moves using the posX, posY and dist stored by an earlier ready drag.
    /// </summary>
    public void OnDrag(PointerEventData eventData)
    {
        // Raised again on every drag event, whatever the hold state.
        playerTapInfo.playerDragged = true;
        if(dragReady == 1)
        {
            
            // The pointer position minus the stored offset gives the card's screen point, and
            // dist.z keeps the original depth.
            Vector3 curScreenPoint = new Vector3(Input.mousePosition.x - posX, Input.mousePosition.y - posY, dist.z);
            Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint);
            transform.position = curPosition;
            transform.position = this.transform.position;
            Debug.Log("OnDrag!         ******");
        }
        
        
    }

    /// <summary>
    /// Resolves a release. If objColliding is set, the card name and the panel name choose which
    /// shared state to update. If it is not set, the card returns to parentToReturnTo. In both
    /// cases the closing lines run endDragDrop.
    /// </summary>
    public void OnEndDrag(PointerEventData eventData)
    {
        // Runs before any reparenting, so it re-enables the group above the card's old place, the
        // one OnBeginDrag disabled. This runs even for a drag that never became ready, when the
        // group was never turned off.
        transform.GetComponentInParent<HorizontalLayoutGroup>().enabled = true;
        // Stays true at this point; endDragDrop lowers it later.
        playerTapInfo.playerDragged = true;
        Debug.Log("dragend!         ******");

        // Set by OnTriggerStay2D and not cleared when a trigger is exited. A card dragged off a
        // panel and released over nothing therefore still takes this branch, using the last panel
        // name.
        if (objColliding)
        {
            // Player1 block. Every card block has the same three steps: free the panel the card is
            // leaving, claim the target panel, and for the training panels set that zone's time
            // from this card's stats.
            if (currentObjectName == "Player1")
            {
                Debug.Log(PlayerStadiumManager.temp1Name + " is dropped on " + panelObjectName);
                // The leaving step runs only when the stored location differs from the target
                // name. It runs before the target is checked, so any different collider name, even
                // one matching no panel, clears the old panel's state.
                if(PlayerStadiumManager.player1Location != panelObjectName)
                {
                    Debug.Log("this worked");
                    // Each of the four training panels is marked empty and gets its TimerMaster
                    // stop flag set to 1. The balcony is only marked empty, and leaving the tray
                    // changes nothing.
                    if (PlayerStadiumManager.player1Location == "PlayerPanel7a")
                    {
                        PlayerStadiumManager.panel7aPlayer = "empty";
                        Debug.Log("7a is now empty");
                        // Stop flag for the 7a timer. It is set only when a card leaves 7a, and
                        // nothing in this class resets it.
                        TimerMaster.timerStoped7a = 1;
                    }
                    else if (PlayerStadiumManager.player1Location == "PlayerPanel8a")
                    {
                        PlayerStadiumManager.panel8aPlayer = "empty";
                        Debug.Log("8a is now empty");
                        TimerMaster.timerStoped8a = 1;
                    }
                    else if (PlayerStadiumManager.player1Location == "PlayerPanel9a")
                    {
                        PlayerStadiumManager.panel9aPlayer = "empty";
                        Debug.Log("9a is now empty");
                        TimerMaster.timerStoped9a = 1;
                    }
                    else if (PlayerStadiumManager.player1Location == "PlayerPanel10a")
                    {
                        PlayerStadiumManager.panel10aPlayer = "empty";
                        Debug.Log("10a is now empty");
                        TimerMaster.timerStoped10a = 1;
                    }
                    else if (PlayerStadiumManager.player1Location == "PlayerPanelBalcLeft")
                    {
                        // The balcony has no timer flag, so only its occupancy string changes.
                        PlayerStadiumManager.panelBPlayer = "empty";
                    }
                    else if (PlayerStadiumManager.player1Location == "PanelPlayerTray")
                    {

                    }
                    // Called once for each real move, after the old panel is freed and before the
                    // target panel is claimed.
                    PlayerStadiumScript.values_On();
                   
                }
                // Target step. The card's locker name goes into the panel's name field without
                // checking for a previous occupant, which is simply overwritten. Dropping the card
                // back on its current panel repeats this step: the zone time is recomputed, but
                // the timer flag is not touched.
                if (panelObjectName == "PlayerPanel7a")
                {
                    PlayerStadiumManager.player7aName = PlayerStadiumManager.locker1Name;
                    PlayerStadiumManager.panel7aPlayer = "full";                   
                    // Reparents the scene's player1 object, not this transform. This branch
                    // therefore moves whichever object PlayerStadiumScript holds as player1.
                    PlayerStadiumScript.player1.transform.parent = PlayerStadiumScript.Panel7a.transform;
                    // The next drag's leaving step compares the target name against this location.
                    PlayerStadiumManager.player1Location = panelObjectName;

                    // Reads the final character of the zone's info string as a digit; 48 is '0'.
                    // For example, "recepTrain1" ends in '1', so roomLevel = 1. An empty info string
                    // throws here, before any of the comparisons.
                    char c = PlayerStadiumManager.panel7aInfo[PlayerStadiumManager.panel7aInfo.Length - 1];
                    int roomLevel = c - 48;
                    // Only these five exact strings set a time, so roomLevel is 1 whenever one of
                    // them matches. An info string that is not one of the five leaves zone7aTime
                    // unchanged.
                    if (PlayerStadiumManager.panel7aInfo == "recepTrain1")
                    {
                        // Each getter receives the room level and the card's matching stat from
                        // TrainingManager.
                        TrainingManager.zone7aTime = TrainingManager.getReceptionTimeFloor(roomLevel, TrainingManager.player1RecepValue);
                    }
                    else if (PlayerStadiumManager.panel7aInfo == "xpTrain1")
                    {
                        TrainingManager.zone7aTime = TrainingManager.getExtraPointTimeFloor(roomLevel, TrainingManager.player1xpValue);
                    }
                    else if (PlayerStadiumManager.panel7aInfo == "fgTrain1")
                    {
                        TrainingManager.zone7aTime = TrainingManager.getFGTimeFloor(roomLevel, TrainingManager.player1fgValue);
                    }
                    else if (PlayerStadiumManager.panel7aInfo == "ptTrain1")
                    {
                        TrainingManager.zone7aTime = TrainingManager.getPassingTouchTimeFloor(roomLevel, TrainingManager.player1ptValue);
                    }
                    else if (PlayerStadiumManager.panel7aInfo == "ryTrain1")
                    {
                        TrainingManager.zone7aTime = TrainingManager.getRushingYardTimeFloor(roomLevel, TrainingManager.player1ryValue);
                    }
                    // Resets the card, then schedules the player screen. The tray branch skips the
                    // screen.
                    endDragDrop();
                    autoOpenPlayerScreen();
                }
                else if (panelObjectName == "PlayerPanelBalcLeft")
                {
                    // The balcony has no info string or zone time. Only its name field and full
                    // flag change before the card is reparented.
                    PlayerStadiumManager.playerBName = PlayerStadiumManager.locker1Name;
                    PlayerStadiumManager.panelBPlayer = "full";
                    PlayerStadiumScript.player1.transform.parent = PlayerStadiumScript.PanelB.transform;
                    PlayerStadiumManager.player1Location = panelObjectName;
                    endDragDrop();
                    autoOpenPlayerScreen();
                }
                else if (panelObjectName == "PanelPlayerTray")
                {
                    // The tray has no full flag. Each card records itself in its own playerLock
                    // name field, and no player screen is opened.
                    PlayerStadiumManager.playerLock1Name = PlayerStadiumManager.locker1Name;                   
                    PlayerStadiumScript.player1.transform.parent = LockerPanelTray.transform;
                    PlayerStadiumManager.player1Location = panelObjectName;                   
                    endDragDrop();
                }
                else if (panelObjectName == "PlayerPanel8a")
                {
                    // Same as the 7a branch, using the 8a name, flag, panel object, info string
                    // and zone time.
                    PlayerStadiumManager.player8aName = PlayerStadiumManager.locker1Name;
                    PlayerStadiumManager.panel8aPlayer = "full";
                    PlayerStadiumScript.player1.transform.parent = PlayerStadiumScript.Panel8a.transform;
                    PlayerStadiumManager.player1Location = panelObjectName;

                    // An empty panel8aInfo throws at this index, just as for 7a.
                    char c = PlayerStadiumManager.panel8aInfo[PlayerStadiumManager.panel8aInfo.Length - 1];
                    int roomLevel = c - 48;
                    // The result goes to the zone's time, zone8aTime; PlayerStadiumManager copies it
                    // into the occupant's own field.
                    if (PlayerStadiumManager.panel8aInfo == "recepTrain1")
                    {
                        TrainingManager.zone8aTime = TrainingManager.getReceptionTimeFloor(roomLevel, TrainingManager.player1RecepValue);
                    }
                    else if (PlayerStadiumManager.panel8aInfo == "xpTrain1")
                    {
                        TrainingManager.zone8aTime = TrainingManager.getExtraPointTimeFloor(roomLevel, TrainingManager.player1xpValue);
                    }
                    else if (PlayerStadiumManager.panel8aInfo == "fgTrain1")
                    {
                        TrainingManager.zone8aTime = TrainingManager.getFGTimeFloor(roomLevel, TrainingManager.player1fgValue);
                    }
                    else if (PlayerStadiumManager.panel8aInfo == "ptTrain1")
                    {
                        TrainingManager.zone8aTime = TrainingManager.getPassingTouchTimeFloor(roomLevel, TrainingManager.player1ptValue);
                    }
                    else if (PlayerStadiumManager.panel8aInfo == "ryTrain1")
                    {
                        TrainingManager.zone8aTime = TrainingManager.getRushingYardTimeFloor(roomLevel, TrainingManager.player1ryValue);
                    }
                    endDragDrop();
                    autoOpenPlayerScreen();
                }
                else if (panelObjectName == "PlayerPanel9a")
                {
                    // Same as the 7a branch, using the 9a fields.
                    PlayerStadiumManager.player9aName = PlayerStadiumManager.locker1Name;
                    PlayerStadiumManager.panel9aPlayer = "full";
                    PlayerStadiumScript.player1.transform.parent = PlayerStadiumScript.Panel9a.transform;
                    PlayerStadiumManager.player1Location = panelObjectName;

                    // The final character of panel9aInfo gives roomLevel, as in the 7a branch.
                    char c = PlayerStadiumManager.panel9aInfo[PlayerStadiumManager.panel9aInfo.Length - 1];
                    int roomLevel = c - 48;
                    if (PlayerStadiumManager.panel9aInfo == "recepTrain1")
                    {
                        TrainingManager.zone9aTime = TrainingManager.getReceptionTimeFloor(roomLevel, TrainingManager.player1RecepValue);
                    }
                    else if (PlayerStadiumManager.panel9aInfo == "xpTrain1")
                    {
                        TrainingManager.zone9aTime = TrainingManager.getExtraPointTimeFloor(roomLevel, TrainingManager.player1xpValue);
                    }
                    else if (PlayerStadiumManager.panel9aInfo == "fgTrain1")
                    {
                        TrainingManager.zone9aTime = TrainingManager.getFGTimeFloor(roomLevel, TrainingManager.player1fgValue);
                    }
                    else if (PlayerStadiumManager.panel9aInfo == "ptTrain1")
                    {
                        TrainingManager.zone9aTime = TrainingManager.getPassingTouchTimeFloor(roomLevel, TrainingManager.player1ptValue);
                    }
                    else if (PlayerStadiumManager.panel9aInfo == "ryTrain1")
                    {
                        TrainingManager.zone9aTime = TrainingManager.getRushingYardTimeFloor(roomLevel, TrainingManager.player1ryValue);
                    }
                    endDragDrop();
                    autoOpenPlayerScreen();
                }
                else if (panelObjectName == "PlayerPanel10a")
                {
                    // Same as the 7a branch, using the 10a fields.
                    PlayerStadiumManager.player10aName = PlayerStadiumManager.locker1Name;
                    PlayerStadiumManager.panel10aPlayer = "full";
                    PlayerStadiumScript.player1.transform.parent = PlayerStadiumScript.Panel10a.transform;
                    PlayerStadiumManager.player1Location = panelObjectName;

                    // The final character of panel10aInfo gives roomLevel. Only the five exact
                    // info strings below set zone10aTime.
                    char c = PlayerStadiumManager.panel10aInfo[PlayerStadiumManager.panel10aInfo.Length - 1];
                    int roomLevel = c - 48;
                    if (PlayerStadiumManager.panel10aInfo == "recepTrain1")
                    {
                        TrainingManager.zone10aTime = TrainingManager.getReceptionTimeFloor(roomLevel, TrainingManager.player1RecepValue);
                    }
                    else if (PlayerStadiumManager.panel10aInfo == "xpTrain1")
                    {
                        TrainingManager.zone10aTime = TrainingManager.getExtraPointTimeFloor(roomLevel, TrainingManager.player1xpValue);
                    }
                    else if (PlayerStadiumManager.panel10aInfo == "fgTrain1")
                    {
                        TrainingManager.zone10aTime = TrainingManager.getFGTimeFloor(roomLevel, TrainingManager.player1fgValue);
                    }
                    else if (PlayerStadiumManager.panel10aInfo == "ptTrain1")
                    {
                        TrainingManager.zone10aTime = TrainingManager.getPassingTouchTimeFloor(roomLevel, TrainingManager.player1ptValue);
                    }
                    else if (PlayerStadiumManager.panel10aInfo == "ryTrain1")
                    {
                        TrainingManager.zone10aTime = TrainingManager.getRushingYardTimeFloor(roomLevel, TrainingManager.player1ryValue);
                    }
                    endDragDrop();
                    autoOpenPlayerScreen();
                }
                else
                {
                    // The collider name matches none of the six panels. The card is not reparented
                    // and its stored location is kept; only worldHex1's layout group is turned
                    // back on. If the leaving step above ran, the old panel is already marked
                    // empty at this point.
                    PlayerStadiumScript.worldHex1.GetComponent<HorizontalLayoutGroup>().enabled = true;
       
                }
            }           
            else if (currentObjectName == "Player2")
            {
                // Player2 block. It follows the same steps as Player1, using the player2 and
                // locker2 fields. It tests the balcony and the tray before the training panels,
                // which cannot change the result because all the names are distinct.
                Debug.Log(PlayerStadiumManager.locker2Name + " is dropped on " + panelObjectName);
                // Frees the panel Player2 is leaving. This runs for any collider name that differs
                // from player2Location.
                if (PlayerStadiumManager.player2Location != panelObjectName)
                {
                    Debug.Log("this worked");
                    if (PlayerStadiumManager.player2Location == "PlayerPanel7a")
                    {
                        PlayerStadiumManager.panel7aPlayer = "empty";
                        Debug.Log("7a is now empty");
                        TimerMaster.timerStoped7a = 1;
                    }
                    else if (PlayerStadiumManager.player2Location == "PlayerPanel8a")
                    {
                        PlayerStadiumManager.panel8aPlayer = "empty";
                        Debug.Log("8a is now empty");
                        TimerMaster.timerStoped8a = 1;
                    }
                    else if (PlayerStadiumManager.player2Location == "PlayerPanel9a")
                    {
                        PlayerStadiumManager.panel9aPlayer = "empty";
                        Debug.Log("9a is now empty");
                        TimerMaster.timerStoped9a = 1;
                    }
                    else if (PlayerStadiumManager.player2Location == "PlayerPanel10a")
                    {
                        PlayerStadiumManager.panel10aPlayer = "empty";
                        Debug.Log("10a is now empty");
                        TimerMaster.timerStoped10a = 1;
                    }
                    else if (PlayerStadiumManager.player2Location == "PlayerPanelBalcLeft")
                    {
                        PlayerStadiumManager.panelBPlayer = "empty";
                    }
                    else if (PlayerStadiumManager.player2Location == "PanelPlayerTray")
                    {

                    }
                    // As in the Player1 block, called only when the card actually changes place.
                    PlayerStadiumScript.values_On();                    
                }
                if (panelObjectName == "PlayerPanelBalcLeft")
                {
                    PlayerStadiumManager.playerBName = PlayerStadiumManager.locker2Name;
                    PlayerStadiumManager.panelBPlayer = "full";
                    PlayerStadiumScript.player2.transform.parent = PlayerStadiumScript.PanelB.transform;
                    PlayerStadiumManager.player2Location = panelObjectName;
                    endDragDrop();
                    autoOpenPlayerScreen();
                }
                else if (panelObjectName == "PanelPlayerTray")
                {
                    // Tray drop for Player2: records the card in playerLock2Name and parents
                    // player2 to LockerPanelTray, with no player screen opened.
                    PlayerStadiumManager.playerLock2Name = PlayerStadiumManager.locker2Name;                    
                    PlayerStadiumScript.player2.transform.parent = LockerPanelTray.transform;
                    PlayerStadiumManager.player2Location = panelObjectName;                   
                    endDragDrop();
                }
                else if (panelObjectName == "PlayerPanel7a")
                {
                    PlayerStadiumManager.player7aName = PlayerStadiumManager.locker2Name;
                    PlayerStadiumManager.panel7aPlayer = "full";
                    PlayerStadiumScript.player2.transform.parent = PlayerStadiumScript.Panel7a.transform;
                    PlayerStadiumManager.player2Location = panelObjectName;

                    // Zone time for 7a is computed from player2's stats in TrainingManager.
                    char c = PlayerStadiumManager.panel7aInfo[PlayerStadiumManager.panel7aInfo.Length - 1];
                    int roomLevel = c - 48;
                    if (PlayerStadiumManager.panel7aInfo == "recepTrain1")
                    {
                        TrainingManager.zone7aTime = TrainingManager.getReceptionTimeFloor(roomLevel, TrainingManager.player2RecepValue);
                    }
                    else if (PlayerStadiumManager.panel7aInfo == "xpTrain1")
                    {
                        TrainingManager.zone7aTime = TrainingManager.getExtraPointTimeFloor(roomLevel, TrainingManager.player2xpValue);
                    }
                    else if (PlayerStadiumManager.panel7aInfo == "fgTrain1")
                    {
                        TrainingManager.zone7aTime = TrainingManager.getFGTimeFloor(roomLevel, TrainingManager.player2fgValue);
                    }
                    else if (PlayerStadiumManager.panel7aInfo == "ptTrain1")
                    {
                        TrainingManager.zone7aTime = TrainingManager.getPassingTouchTimeFloor(roomLevel, TrainingManager.player2ptValue);
                    }
                    else if (PlayerStadiumManager.panel7aInfo == "ryTrain1")
                    {
                        TrainingManager.zone7aTime = TrainingManager.getRushingYardTimeFloor(roomLevel, TrainingManager.player2ryValue);
                    }
                    endDragDrop();
                    autoOpenPlayerScreen();
                }
                else if (panelObjectName == "PlayerPanel8a")
                {
                    // Same 8a claim as for Player1, with locker2Name as the occupant.
                    PlayerStadiumManager.player8aName = PlayerStadiumManager.locker2Name;
                    PlayerStadiumManager.panel8aPlayer = "full";
                    PlayerStadiumScript.player2.transform.parent = PlayerStadiumScript.Panel8a.transform;
                    PlayerStadiumManager.player2Location = panelObjectName;

                    char c = PlayerStadiumManager.panel8aInfo[PlayerStadiumManager.panel8aInfo.Length - 1];
                    int roomLevel = c - 48;
                    if (PlayerStadiumManager.panel8aInfo == "recepTrain1")
                    {
                        TrainingManager.zone8aTime = TrainingManager.getReceptionTimeFloor(roomLevel, TrainingManager.player2RecepValue);
                    }
                    else if (PlayerStadiumManager.panel8aInfo == "xpTrain1")
                    {
                        TrainingManager.zone8aTime = TrainingManager.getExtraPointTimeFloor(roomLevel, TrainingManager.player2xpValue);
                    }
                    else if (PlayerStadiumManager.panel8aInfo == "fgTrain1")
                    {
                        TrainingManager.zone8aTime = TrainingManager.getFGTimeFloor(roomLevel, TrainingManager.player2fgValue);
                    }
                    else if (PlayerStadiumManager.panel8aInfo == "ptTrain1")
                    {
                        TrainingManager.zone8aTime = TrainingManager.getPassingTouchTimeFloor(roomLevel, TrainingManager.player2ptValue);
                    }
                    else if (PlayerStadiumManager.panel8aInfo == "ryTrain1")
                    {
                        TrainingManager.zone8aTime = TrainingManager.getRushingYardTimeFloor(roomLevel, TrainingManager.player2ryValue);
                    }
                    endDragDrop();
                    autoOpenPlayerScreen();
                }
                else if (panelObjectName == "PlayerPanel9a")
                {
                    // Same 9a claim as for Player1, with locker2Name as the occupant.
                    PlayerStadiumManager.player9aName = PlayerStadiumManager.locker2Name;
                    PlayerStadiumManager.panel9aPlayer = "full";
                    PlayerStadiumScript.player2.transform.parent = PlayerStadiumScript.Panel9a.transform;
                    PlayerStadiumManager.player2Location = panelObjectName;

                    char c = PlayerStadiumManager.panel9aInfo[PlayerStadiumManager.panel9aInfo.Length - 1];
                    int roomLevel = c - 48;
                    if (PlayerStadiumManager.panel9aInfo == "recepTrain1")
                    {
                        TrainingManager.zone9aTime = TrainingManager.getReceptionTimeFloor(roomLevel, TrainingManager.player2RecepValue);
                    }
                    else if (PlayerStadiumManager.panel9aInfo == "xpTrain1")
                    {
                        TrainingManager.zone9aTime = TrainingManager.getExtraPointTimeFloor(roomLevel, TrainingManager.player2xpValue);
                    }
                    else if (PlayerStadiumManager.panel9aInfo == "fgTrain1")
                    {
                        TrainingManager.zone9aTime = TrainingManager.getFGTimeFloor(roomLevel, TrainingManager.player2fgValue);
                    }
                    else if (PlayerStadiumManager.panel9aInfo == "ptTrain1")
                    {
                        TrainingManager.zone9aTime = TrainingManager.getPassingTouchTimeFloor(roomLevel, TrainingManager.player2ptValue);
                    }
                    else if (PlayerStadiumManager.panel9aInfo == "ryTrain1")
                    {
                        TrainingManager.zone9aTime = TrainingManager.getRushingYardTimeFloor(roomLevel, TrainingManager.player2ryValue);
                    }
                    endDragDrop();
                    autoOpenPlayerScreen();
                }
                else if (panelObjectName == "PlayerPanel10a")
                {
                    // Same 10a claim as for Player1, with locker2Name as the occupant.
                    PlayerStadiumManager.player10aName = PlayerStadiumManager.locker2Name;
                    PlayerStadiumManager.panel10aPlayer = "full";
                    PlayerStadiumScript.player2.transform.parent = PlayerStadiumScript.Panel10a.transform;
                    PlayerStadiumManager.player2Location = panelObjectName;

                    char c = PlayerStadiumManager.panel10aInfo[PlayerStadiumManager.panel10aInfo.Length - 1];
                    int roomLevel = c - 48;
                    if (PlayerStadiumManager.panel10aInfo == "recepTrain1")
                    {
                        TrainingManager.zone10aTime = TrainingManager.getReceptionTimeFloor(roomLevel, TrainingManager.player2RecepValue);
                    }
                    else if (PlayerStadiumManager.panel10aInfo == "xpTrain1")
                    {
                        TrainingManager.zone10aTime = TrainingManager.getExtraPointTimeFloor(roomLevel, TrainingManager.player2xpValue);
                    }
                    else if (PlayerStadiumManager.panel10aInfo == "fgTrain1")
                    {
                        TrainingManager.zone10aTime = TrainingManager.getFGTimeFloor(roomLevel, TrainingManager.player2fgValue);
                    }
                    else if (PlayerStadiumManager.panel10aInfo == "ptTrain1")
                    {
                        TrainingManager.zone10aTime = TrainingManager.getPassingTouchTimeFloor(roomLevel, TrainingManager.player2ptValue);
                    }
                    else if (PlayerStadiumManager.panel10aInfo == "ryTrain1")
                    {
                        TrainingManager.zone10aTime = TrainingManager.getRushingYardTimeFloor(roomLevel, TrainingManager.player2ryValue);
                    }
                    endDragDrop();
                    autoOpenPlayerScreen();
                }
                else
                {
                    // No panel matched. Player2 keeps its parent and location, and only
                    // worldHex2's layout group is re-enabled.
                    PlayerStadiumScript.worldHex2.GetComponent<HorizontalLayoutGroup>().enabled = true;

                }
            }
            else if (currentObjectName == "Player3")
            {
                // Player3 block. It follows the same steps as the Player2 block, using the player3
                // and locker3 fields.
                Debug.Log(PlayerStadiumManager.locker3Name + " is dropped on " + panelObjectName);
                // Frees the panel Player3 is leaving. This runs for any collider name that differs
                // from player3Location.
                if (PlayerStadiumManager.player3Location != panelObjectName)
                {
                    Debug.Log("this worked");
                    if (PlayerStadiumManager.player3Location == "PlayerPanel7a")
                    {
                        PlayerStadiumManager.panel7aPlayer = "empty";
                        Debug.Log("7a is now empty");
                        TimerMaster.timerStoped7a = 1;
                    }
                    else if (PlayerStadiumManager.player3Location == "PlayerPanel8a")
                    {
                        PlayerStadiumManager.panel8aPlayer = "empty";
                        Debug.Log("8a is now empty");
                        TimerMaster.timerStoped8a = 1;
                    }
                    else if (PlayerStadiumManager.player3Location == "PlayerPanel9a")
                    {
                        PlayerStadiumManager.panel9aPlayer = "empty";
                        Debug.Log("9a is now empty");
                        TimerMaster.timerStoped9a = 1;
                    }
                    else if (PlayerStadiumManager.player3Location == "PlayerPanel10a")
                    {
                        PlayerStadiumManager.panel10aPlayer = "empty";
                        Debug.Log("10a is now empty");
                        TimerMaster.timerStoped10a = 1;
                    }
                    else if (PlayerStadiumManager.player3Location == "PlayerPanelBalcLeft")
                    {
                        PlayerStadiumManager.panelBPlayer = "empty";
                    }
                    else if (PlayerStadiumManager.player3Location == "PanelPlayerTray")
                    {

                    }
                    PlayerStadiumScript.values_On();                
                }
                if (panelObjectName == "PlayerPanelBalcLeft")
                {
                    PlayerStadiumManager.playerBName = PlayerStadiumManager.locker3Name;
                    PlayerStadiumManager.panelBPlayer = "full";
                    PlayerStadiumScript.player3.transform.parent = PlayerStadiumScript.PanelB.transform;
                    PlayerStadiumManager.player3Location = panelObjectName;
                    endDragDrop();
                    autoOpenPlayerScreen();
                }
                else if (panelObjectName == "PanelPlayerTray")
                {
                    // Tray drop for Player3: playerLock3Name is set and the card goes under
                    // LockerPanelTray.
                    PlayerStadiumManager.playerLock3Name = PlayerStadiumManager.locker3Name;                    
                    PlayerStadiumScript.player3.transform.parent = LockerPanelTray.transform;
                    PlayerStadiumManager.player3Location = panelObjectName;                  
                    endDragDrop();
                }
                else if (panelObjectName == "PlayerPanel7a")
                {
                    PlayerStadiumManager.player7aName = PlayerStadiumManager.locker3Name;
                    PlayerStadiumManager.panel7aPlayer = "full";
                    PlayerStadiumScript.player3.transform.parent = PlayerStadiumScript.Panel7a.transform;
                    PlayerStadiumManager.player3Location = panelObjectName;

                    // Zone time for 7a is computed from player3's stats.
                    char c = PlayerStadiumManager.panel7aInfo[PlayerStadiumManager.panel7aInfo.Length - 1];
                    int roomLevel = c - 48;
                    if (PlayerStadiumManager.panel7aInfo == "recepTrain1")
                    {
                        TrainingManager.zone7aTime = TrainingManager.getReceptionTimeFloor(roomLevel, TrainingManager.player3RecepValue);
                    }
                    else if (PlayerStadiumManager.panel7aInfo == "xpTrain1")
                    {
                        TrainingManager.zone7aTime = TrainingManager.getExtraPointTimeFloor(roomLevel, TrainingManager.player3xpValue);
                    }
                    else if (PlayerStadiumManager.panel7aInfo == "fgTrain1")
                    {
                        TrainingManager.zone7aTime = TrainingManager.getFGTimeFloor(roomLevel, TrainingManager.player3fgValue);
                    }
                    else if (PlayerStadiumManager.panel7aInfo == "ptTrain1")
                    {
                        TrainingManager.zone7aTime = TrainingManager.getPassingTouchTimeFloor(roomLevel, TrainingManager.player3ptValue);
                    }
                    else if (PlayerStadiumManager.panel7aInfo == "ryTrain1")
                    {
                        TrainingManager.zone7aTime = TrainingManager.getRushingYardTimeFloor(roomLevel, TrainingManager.player3ryValue);
                    }
                    endDragDrop();
                    autoOpenPlayerScreen();
                }
                else if (panelObjectName == "PlayerPanel8a")
                {
                    PlayerStadiumManager.player8aName = PlayerStadiumManager.locker3Name;
                    PlayerStadiumManager.panel8aPlayer = "full";
                    PlayerStadiumScript.player3.transform.parent = PlayerStadiumScript.Panel8a.transform;
                    PlayerStadiumManager.player3Location = panelObjectName;

                    // Zone time for 8a is computed from player3's stats. An empty panel8aInfo
                    // throws here.
                    char c = PlayerStadiumManager.panel8aInfo[PlayerStadiumManager.panel8aInfo.Length - 1];
                    int roomLevel = c - 48;
                    if (PlayerStadiumManager.panel8aInfo == "recepTrain1")
                    {
                        TrainingManager.zone8aTime = TrainingManager.getReceptionTimeFloor(roomLevel, TrainingManager.player3RecepValue);
                    }
                    else if (PlayerStadiumManager.panel8aInfo == "xpTrain1")
                    {
                        TrainingManager.zone8aTime = TrainingManager.getExtraPointTimeFloor(roomLevel, TrainingManager.player3xpValue);
                    }
                    else if (PlayerStadiumManager.panel8aInfo == "fgTrain1")
                    {
                        TrainingManager.zone8aTime = TrainingManager.getFGTimeFloor(roomLevel, TrainingManager.player3fgValue);
                    }
                    else if (PlayerStadiumManager.panel8aInfo == "ptTrain1")
                    {
                        TrainingManager.zone8aTime = TrainingManager.getPassingTouchTimeFloor(roomLevel, TrainingManager.player3ptValue);
                    }
                    else if (PlayerStadiumManager.panel8aInfo == "ryTrain1")
                    {
                        TrainingManager.zone8aTime = TrainingManager.getRushingYardTimeFloor(roomLevel, TrainingManager.player3ryValue);
                    }
                    endDragDrop();
                    autoOpenPlayerScreen();
                }
                else if (panelObjectName == "PlayerPanel9a")
                {
                    PlayerStadiumManager.player9aName = PlayerStadiumManager.locker3Name;
                    PlayerStadiumManager.panel9aPlayer = "full";
                    PlayerStadiumScript.player3.transform.parent = PlayerStadiumScript.Panel9a.transform;
                    PlayerStadiumManager.player3Location = panelObjectName;

                    // Zone time for 9a is computed from player3's stats.
                    char c = PlayerStadiumManager.panel9aInfo[PlayerStadiumManager.panel9aInfo.Length - 1];
                    int roomLevel = c - 48;
                    if (PlayerStadiumManager.panel9aInfo == "recepTrain1")
                    {
                        TrainingManager.zone9aTime = TrainingManager.getReceptionTimeFloor(roomLevel, TrainingManager.player3RecepValue);
                    }
                    else if (PlayerStadiumManager.panel9aInfo == "xpTrain1")
                    {
                        TrainingManager.zone9aTime = TrainingManager.getExtraPointTimeFloor(roomLevel, TrainingManager.player3xpValue);
                    }
                    else if (PlayerStadiumManager.panel9aInfo == "fgTrain1")
                    {
                        TrainingManager.zone9aTime = TrainingManager.getFGTimeFloor(roomLevel, TrainingManager.player3fgValue);
                    }
                    else if (PlayerStadiumManager.panel9aInfo == "ptTrain1")
                    {
                        TrainingManager.zone9aTime = TrainingManager.getPassingTouchTimeFloor(roomLevel, TrainingManager.player3ptValue);
                    }
                    else if (PlayerStadiumManager.panel9aInfo == "ryTrain1")
                    {
                        TrainingManager.zone9aTime = TrainingManager.getRushingYardTimeFloor(roomLevel, TrainingManager.player3ryValue);
                    }
                    endDragDrop();
                    autoOpenPlayerScreen();
                }
                else if (panelObjectName == "PlayerPanel10a")
                {
                    PlayerStadiumManager.player10aName = PlayerStadiumManager.locker3Name;
                    PlayerStadiumManager.panel10aPlayer = "full";
                    PlayerStadiumScript.player3.transform.parent = PlayerStadiumScript.Panel10a.transform;
                    PlayerStadiumManager.player3Location = panelObjectName;

                    // Zone time for 10a is computed from player3's stats.
                    char c = PlayerStadiumManager.panel10aInfo[PlayerStadiumManager.panel10aInfo.Length - 1];
                    int roomLevel = c - 48;
                    if (PlayerStadiumManager.panel10aInfo == "recepTrain1")
                    {
                        TrainingManager.zone10aTime = TrainingManager.getReceptionTimeFloor(roomLevel, TrainingManager.player3RecepValue);
                    }
                    else if (PlayerStadiumManager.panel10aInfo == "xpTrain1")
                    {
                        TrainingManager.zone10aTime = TrainingManager.getExtraPointTimeFloor(roomLevel, TrainingManager.player3xpValue);
                    }
                    else if (PlayerStadiumManager.panel10aInfo == "fgTrain1")
                    {
                        TrainingManager.zone10aTime = TrainingManager.getFGTimeFloor(roomLevel, TrainingManager.player3fgValue);
                    }
                    else if (PlayerStadiumManager.panel10aInfo == "ptTrain1")
                    {
                        TrainingManager.zone10aTime = TrainingManager.getPassingTouchTimeFloor(roomLevel, TrainingManager.player3ptValue);
                    }
                    else if (PlayerStadiumManager.panel10aInfo == "ryTrain1")
                    {
                        TrainingManager.zone10aTime = TrainingManager.getRushingYardTimeFloor(roomLevel, TrainingManager.player3ryValue);
                    }
                    endDragDrop();
                    autoOpenPlayerScreen();
                }
                else
                {
                    // No panel matched. Player3 keeps its parent and location, and only
                    // worldHex3's layout group is re-enabled.
                    PlayerStadiumScript.worldHex3.GetComponent<HorizontalLayoutGroup>().enabled = true;

                }
            }


            else if (currentObjectName == "Player4")
            {
                // Player4 block. It follows the same steps, using the player4 and locker4 fields.
                Debug.Log(PlayerStadiumManager.locker4Name + " is dropped on " + panelObjectName);
                // Frees the panel Player4 is leaving. This runs for any collider name that differs
                // from player4Location.
                if (PlayerStadiumManager.player4Location != panelObjectName)
                {
                    Debug.Log("this worked");
                    if (PlayerStadiumManager.player4Location == "PlayerPanel7a")
                    {
                        PlayerStadiumManager.panel7aPlayer = "empty";
                        Debug.Log("7a is now empty");
                        TimerMaster.timerStoped7a = 1;
                    }
                    else if (PlayerStadiumManager.player4Location == "PlayerPanel8a")
                    {
                        PlayerStadiumManager.panel8aPlayer = "empty";
                        Debug.Log("8a is now empty");
                        TimerMaster.timerStoped8a = 1;
                    }
                    else if (PlayerStadiumManager.player4Location == "PlayerPanel9a")
                    {
                        PlayerStadiumManager.panel9aPlayer = "empty";
                        Debug.Log("9a is now empty");
                        TimerMaster.timerStoped9a = 1;
                    }
                    else if (PlayerStadiumManager.player4Location == "PlayerPanel10a")
                    {
                        PlayerStadiumManager.panel10aPlayer = "empty";
                        Debug.Log("10a is now empty");
                        TimerMaster.timerStoped10a = 1;
                    }
                    else if (PlayerStadiumManager.player4Location == "PlayerPanelBalcLeft")
                    {
                        PlayerStadiumManager.panelBPlayer = "empty";
                    }
                    else if (PlayerStadiumManager.player4Location == "PanelPlayerTray")
                    {

                    }
                    PlayerStadiumScript.values_On();                   
                }
                if (panelObjectName == "PlayerPanelBalcLeft")
                {
                    PlayerStadiumManager.playerBName = PlayerStadiumManager.locker4Name;
                    PlayerStadiumManager.panelBPlayer = "full";
                    PlayerStadiumScript.player4.transform.parent = PlayerStadiumScript.PanelB.transform;
                    PlayerStadiumManager.player4Location = panelObjectName;
                    endDragDrop();
                    autoOpenPlayerScreen();
                }
                else if (panelObjectName == "PanelPlayerTray")
                {
                    // Tray drop for Player4: playerLock4Name is set and the card goes under
                    // LockerPanelTray.
                    PlayerStadiumManager.playerLock4Name = PlayerStadiumManager.locker4Name;                 
                    PlayerStadiumScript.player4.transform.parent = LockerPanelTray.transform;
                    PlayerStadiumManager.player4Location = panelObjectName;                   
                    endDragDrop();
                }
                else if (panelObjectName == "PlayerPanel7a")
                {
                    PlayerStadiumManager.player7aName = PlayerStadiumManager.locker4Name;
                    PlayerStadiumManager.panel7aPlayer = "full";
                    PlayerStadiumScript.player4.transform.parent = PlayerStadiumScript.Panel7a.transform;
                    PlayerStadiumManager.player4Location = panelObjectName;

                    // Zone time for 7a is computed from player4's stats.
                    char c = PlayerStadiumManager.panel7aInfo[PlayerStadiumManager.panel7aInfo.Length - 1];
                    int roomLevel = c - 48;
                    if (PlayerStadiumManager.panel7aInfo == "recepTrain1")
                    {
                        TrainingManager.zone7aTime = TrainingManager.getReceptionTimeFloor(roomLevel, TrainingManager.player4RecepValue);
                    }
                    else if (PlayerStadiumManager.panel7aInfo == "xpTrain1")
                    {
                        TrainingManager.zone7aTime = TrainingManager.getExtraPointTimeFloor(roomLevel, TrainingManager.player4xpValue);
                    }
                    else if (PlayerStadiumManager.panel7aInfo == "fgTrain1")
                    {
                        TrainingManager.zone7aTime = TrainingManager.getFGTimeFloor(roomLevel, TrainingManager.player4fgValue);
                    }
                    else if (PlayerStadiumManager.panel7aInfo == "ptTrain1")
                    {
                        TrainingManager.zone7aTime = TrainingManager.getPassingTouchTimeFloor(roomLevel, TrainingManager.player4ptValue);
                    }
                    else if (PlayerStadiumManager.panel7aInfo == "ryTrain1")
                    {
                        TrainingManager.zone7aTime = TrainingManager.getRushingYardTimeFloor(roomLevel, TrainingManager.player4ryValue);
                    }
                    endDragDrop();
                    autoOpenPlayerScreen();
                }
                else if (panelObjectName == "PlayerPanel8a")
                {
                    PlayerStadiumManager.player8aName = PlayerStadiumManager.locker4Name;
                    PlayerStadiumManager.panel8aPlayer = "full";
                    PlayerStadiumScript.player4.transform.parent = PlayerStadiumScript.Panel8a.transform;
                    PlayerStadiumManager.player4Location = panelObjectName;

                    // Zone time for 8a is computed from player4's stats.
                    char c = PlayerStadiumManager.panel8aInfo[PlayerStadiumManager.panel8aInfo.Length - 1];
                    int roomLevel = c - 48;
                    if (PlayerStadiumManager.panel8aInfo == "recepTrain1")
                    {
                        TrainingManager.zone8aTime = TrainingManager.getReceptionTimeFloor(roomLevel, TrainingManager.player4RecepValue);
                    }
                    else if (PlayerStadiumManager.panel8aInfo == "xpTrain1")
                    {
                        TrainingManager.zone8aTime = TrainingManager.getExtraPointTimeFloor(roomLevel, TrainingManager.player4xpValue);
                    }
                    else if (PlayerStadiumManager.panel8aInfo == "fgTrain1")
                    {
                        TrainingManager.zone8aTime = TrainingManager.getFGTimeFloor(roomLevel, TrainingManager.player4fgValue);
                    }
                    else if (PlayerStadiumManager.panel8aInfo == "ptTrain1")
                    {
                        TrainingManager.zone8aTime = TrainingManager.getPassingTouchTimeFloor(roomLevel, TrainingManager.player4ptValue);
                    }
                    else if (PlayerStadiumManager.panel8aInfo == "ryTrain1")
                    {
                        TrainingManager.zone8aTime = TrainingManager.getRushingYardTimeFloor(roomLevel, TrainingManager.player4ryValue);
                    }
                    endDragDrop();
                    autoOpenPlayerScreen();
                }
                else if (panelObjectName == "PlayerPanel9a")
                {
                    PlayerStadiumManager.player9aName = PlayerStadiumManager.locker4Name;
                    PlayerStadiumManager.panel9aPlayer = "full";
                    PlayerStadiumScript.player4.transform.parent = PlayerStadiumScript.Panel9a.transform;
                    PlayerStadiumManager.player4Location = panelObjectName;

                    // Zone time for 9a is computed from player4's stats.
                    char c = PlayerStadiumManager.panel9aInfo[PlayerStadiumManager.panel9aInfo.Length - 1];
                    int roomLevel = c - 48;
                    if (PlayerStadiumManager.panel9aInfo == "recepTrain1")
                    {
                        TrainingManager.zone9aTime = TrainingManager.getReceptionTimeFloor(roomLevel, TrainingManager.player4RecepValue);
                    }
                    else if (PlayerStadiumManager.panel9aInfo == "xpTrain1")
                    {
                        TrainingManager.zone9aTime = TrainingManager.getExtraPointTimeFloor(roomLevel, TrainingManager.player4xpValue);
                    }
                    else if (PlayerStadiumManager.panel9aInfo == "fgTrain1")
                    {
                        TrainingManager.zone9aTime = TrainingManager.getFGTimeFloor(roomLevel, TrainingManager.player4fgValue);
                    }
                    else if (PlayerStadiumManager.panel9aInfo == "ptTrain1")
                    {
                        TrainingManager.zone9aTime = TrainingManager.getPassingTouchTimeFloor(roomLevel, TrainingManager.player4ptValue);
                    }
                    else if (PlayerStadiumManager.panel9aInfo == "ryTrain1")
                    {
                        TrainingManager.zone9aTime = TrainingManager.getRushingYardTimeFloor(roomLevel, TrainingManager.player4ryValue);
                    }
                    endDragDrop();
                    autoOpenPlayerScreen();
                }
                else if (panelObjectName == "PlayerPanel10a")
                {
                    PlayerStadiumManager.player10aName = PlayerStadiumManager.locker4Name;
                    PlayerStadiumManager.panel10aPlayer = "full";
                    PlayerStadiumScript.player4.transform.parent = PlayerStadiumScript.Panel10a.transform;
                    PlayerStadiumManager.player4Location = panelObjectName;

                    // Zone time for 10a is computed from player4's stats.
                    char c = PlayerStadiumManager.panel10aInfo[PlayerStadiumManager.panel10aInfo.Length - 1];
                    int roomLevel = c - 48;
                    if (PlayerStadiumManager.panel10aInfo == "recepTrain1")
                    {
                        TrainingManager.zone10aTime = TrainingManager.getReceptionTimeFloor(roomLevel, TrainingManager.player4RecepValue);
                    }
                    else if (PlayerStadiumManager.panel10aInfo == "xpTrain1")
                    {
                        TrainingManager.zone10aTime = TrainingManager.getExtraPointTimeFloor(roomLevel, TrainingManager.player4xpValue);
                    }
                    else if (PlayerStadiumManager.panel10aInfo == "fgTrain1")
                    {
                        TrainingManager.zone10aTime = TrainingManager.getFGTimeFloor(roomLevel, TrainingManager.player4fgValue);
                    }
                    else if (PlayerStadiumManager.panel10aInfo == "ptTrain1")
                    {
                        TrainingManager.zone10aTime = TrainingManager.getPassingTouchTimeFloor(roomLevel, TrainingManager.player4ptValue);
                    }
                    else if (PlayerStadiumManager.panel10aInfo == "ryTrain1")
                    {
                        TrainingManager.zone10aTime = TrainingManager.getRushingYardTimeFloor(roomLevel, TrainingManager.player4ryValue);
                    }
                    endDragDrop();
                    autoOpenPlayerScreen();
                }
                else
                {
                    // No panel matched. Player4 keeps its parent and location, and only
                    // worldHex4's layout group is re-enabled.
                    PlayerStadiumScript.worldHex4.GetComponent<HorizontalLayoutGroup>().enabled = true;

                }
            }
            else if (currentObjectName == "Player5")
            {
                // Player5 block, the last one. It follows the same steps, using the player5 and
                // locker5 fields.
                Debug.Log(PlayerStadiumManager.locker5Name + " is dropped on " + panelObjectName);
                // Frees the panel Player5 is leaving. This runs for any collider name that differs
                // from player5Location.
                if (PlayerStadiumManager.player5Location != panelObjectName)
                {
                    Debug.Log("this worked");
                    if (PlayerStadiumManager.player5Location == "PlayerPanel7a")
                    {
                        PlayerStadiumManager.panel7aPlayer = "empty";
                        Debug.Log("7a is now empty");
                        TimerMaster.timerStoped7a = 1;
                    }
                    else if (PlayerStadiumManager.player5Location == "PlayerPanel8a")
                    {
                        PlayerStadiumManager.panel8aPlayer = "empty";
                        Debug.Log("8a is now empty");
                        TimerMaster.timerStoped8a = 1;
                    }
                    else if (PlayerStadiumManager.player5Location == "PlayerPanel9a")
                    {
                        PlayerStadiumManager.panel9aPlayer = "empty";
                        Debug.Log("9a is now empty");
                        TimerMaster.timerStoped9a = 1;
                    }
                    else if (PlayerStadiumManager.player5Location == "PlayerPanel10a")
                    {
                        PlayerStadiumManager.panel10aPlayer = "empty";
                        Debug.Log("10a is now empty");
                        TimerMaster.timerStoped10a = 1;
                    }
                    else if (PlayerStadiumManager.player5Location == "PlayerPanelBalcLeft")
                    {
                        PlayerStadiumManager.panelBPlayer = "empty";
                    }
                    else if (PlayerStadiumManager.player5Location == "PanelPlayerTray")
                    {

                    }
                    PlayerStadiumScript.values_On();                   
                }
                if (panelObjectName == "PlayerPanelBalcLeft")
                {
                    PlayerStadiumManager.playerBName = PlayerStadiumManager.locker5Name;
                    PlayerStadiumManager.panelBPlayer = "full";
                    PlayerStadiumScript.player5.transform.parent = PlayerStadiumScript.PanelB.transform;
                    PlayerStadiumManager.player5Location = panelObjectName;
                    endDragDrop();
                    autoOpenPlayerScreen();
                }
                else if (panelObjectName == "PanelPlayerTray")
                {
                    // Tray drop for Player5: playerLock5Name is set and the card goes under
                    // LockerPanelTray.
                    PlayerStadiumManager.playerLock5Name = PlayerStadiumManager.locker5Name;
                    PlayerStadiumScript.player5.transform.parent = LockerPanelTray.transform;
                    PlayerStadiumManager.player5Location = panelObjectName;                   
                    endDragDrop();
                }
                else if (panelObjectName == "PlayerPanel7a")
                {
                    PlayerStadiumManager.player7aName = PlayerStadiumManager.locker5Name;
                    PlayerStadiumManager.panel7aPlayer = "full";
                    PlayerStadiumScript.player5.transform.parent = PlayerStadiumScript.Panel7a.transform;
                    PlayerStadiumManager.player5Location = panelObjectName;

                    // Zone time for 7a is computed from player5's stats.
                    char c = PlayerStadiumManager.panel7aInfo[PlayerStadiumManager.panel7aInfo.Length - 1];
                    int roomLevel = c - 48;
                    if (PlayerStadiumManager.panel7aInfo == "recepTrain1")
                    {
                        TrainingManager.zone7aTime = TrainingManager.getReceptionTimeFloor(roomLevel, TrainingManager.player5RecepValue);
                    }
                    else if (PlayerStadiumManager.panel7aInfo == "xpTrain1")
                    {
                        TrainingManager.zone7aTime = TrainingManager.getExtraPointTimeFloor(roomLevel, TrainingManager.player5xpValue);
                    }
                    else if (PlayerStadiumManager.panel7aInfo == "fgTrain1")
                    {
                        TrainingManager.zone7aTime = TrainingManager.getFGTimeFloor(roomLevel, TrainingManager.player5fgValue);
                    }
                    else if (PlayerStadiumManager.panel7aInfo == "ptTrain1")
                    {
                        TrainingManager.zone7aTime = TrainingManager.getPassingTouchTimeFloor(roomLevel, TrainingManager.player5ptValue);
                    }
                    else if (PlayerStadiumManager.panel7aInfo == "ryTrain1")
                    {
                        TrainingManager.zone7aTime = TrainingManager.getRushingYardTimeFloor(roomLevel, TrainingManager.player5ryValue);
                    }
                    endDragDrop();
                    autoOpenPlayerScreen();
                }
                else if (panelObjectName == "PlayerPanel8a")
                {
                    PlayerStadiumManager.player8aName = PlayerStadiumManager.locker5Name;
                    PlayerStadiumManager.panel8aPlayer = "full";
                    PlayerStadiumScript.player5.transform.parent = PlayerStadiumScript.Panel8a.transform;
                    PlayerStadiumManager.player5Location = panelObjectName;

                    // Zone time for 8a is computed from player5's stats.
                    char c = PlayerStadiumManager.panel8aInfo[PlayerStadiumManager.panel8aInfo.Length - 1];
                    int roomLevel = c - 48;
                    if (PlayerStadiumManager.panel8aInfo == "recepTrain1")
                    {
                        TrainingManager.zone8aTime = TrainingManager.getReceptionTimeFloor(roomLevel, TrainingManager.player5RecepValue);
                    }
                    else if (PlayerStadiumManager.panel8aInfo == "xpTrain1")
                    {
                        TrainingManager.zone8aTime = TrainingManager.getExtraPointTimeFloor(roomLevel, TrainingManager.player5xpValue);
                    }
                    else if (PlayerStadiumManager.panel8aInfo == "fgTrain1")
                    {
                        TrainingManager.zone8aTime = TrainingManager.getFGTimeFloor(roomLevel, TrainingManager.player5fgValue);
                    }
                    else if (PlayerStadiumManager.panel8aInfo == "ptTrain1")
                    {
                        TrainingManager.zone8aTime = TrainingManager.getPassingTouchTimeFloor(roomLevel, TrainingManager.player5ptValue);
                    }
                    else if (PlayerStadiumManager.panel8aInfo == "ryTrain1")
                    {
                        TrainingManager.zone8aTime = TrainingManager.getRushingYardTimeFloor(roomLevel, TrainingManager.player5ryValue);
                    }
                    endDragDrop();
                    autoOpenPlayerScreen();
                }
                else if (panelObjectName == "PlayerPanel9a")
                {
                    PlayerStadiumManager.player9aName = PlayerStadiumManager.locker5Name;
                    PlayerStadiumManager.panel9aPlayer = "full";
                    PlayerStadiumScript.player5.transform.parent = PlayerStadiumScript.Panel9a.transform;
                    PlayerStadiumManager.player5Location = panelObjectName;

                    // Zone time for 9a is computed from player5's stats.
                    char c = PlayerStadiumManager.panel9aInfo[PlayerStadiumManager.panel9aInfo.Length - 1];
                    int roomLevel = c - 48;
                    if (PlayerStadiumManager.panel9aInfo == "recepTrain1")
                    {
                        TrainingManager.zone9aTime = TrainingManager.getReceptionTimeFloor(roomLevel, TrainingManager.player5RecepValue);
                    }
                    else if (PlayerStadiumManager.panel9aInfo == "xpTrain1")
                    {
                        TrainingManager.zone9aTime = TrainingManager.getExtraPointTimeFloor(roomLevel, TrainingManager.player5xpValue);
                    }
                    else if (PlayerStadiumManager.panel9aInfo == "fgTrain1")
                    {
                        TrainingManager.zone9aTime = TrainingManager.getFGTimeFloor(roomLevel, TrainingManager.player5fgValue);
                    }
                    else if (PlayerStadiumManager.panel9aInfo == "ptTrain1")
                    {
                        TrainingManager.zone9aTime = TrainingManager.getPassingTouchTimeFloor(roomLevel, TrainingManager.player5ptValue);
                    }
                    else if (PlayerStadiumManager.panel9aInfo == "ryTrain1")
                    {
                        TrainingManager.zone9aTime = TrainingManager.getRushingYardTimeFloor(roomLevel, TrainingManager.player5ryValue);
                    }
                    endDragDrop();
                    autoOpenPlayerScreen();
                }
                else if (panelObjectName == "PlayerPanel10a")
                {
                    PlayerStadiumManager.player10aName = PlayerStadiumManager.locker5Name;
                    PlayerStadiumManager.panel10aPlayer = "full";
                    PlayerStadiumScript.player5.transform.parent = PlayerStadiumScript.Panel10a.transform;
                    PlayerStadiumManager.player5Location = panelObjectName;

                    // Zone time for 10a is computed from player5's stats.
                    char c = PlayerStadiumManager.panel10aInfo[PlayerStadiumManager.panel10aInfo.Length - 1];
                    int roomLevel = c - 48;
                    if (PlayerStadiumManager.panel10aInfo == "recepTrain1")
                    {
                        TrainingManager.zone10aTime = TrainingManager.getReceptionTimeFloor(roomLevel, TrainingManager.player5RecepValue);
                    }
                    else if (PlayerStadiumManager.panel10aInfo == "xpTrain1")
                    {
                        TrainingManager.zone10aTime = TrainingManager.getExtraPointTimeFloor(roomLevel, TrainingManager.player5xpValue);
                    }
                    else if (PlayerStadiumManager.panel10aInfo == "fgTrain1")
                    {
                        TrainingManager.zone10aTime = TrainingManager.getFGTimeFloor(roomLevel, TrainingManager.player5fgValue);
                    }
                    else if (PlayerStadiumManager.panel10aInfo == "ptTrain1")
                    {
                        TrainingManager.zone10aTime = TrainingManager.getPassingTouchTimeFloor(roomLevel, TrainingManager.player5ptValue);
                    }
                    else if (PlayerStadiumManager.panel10aInfo == "ryTrain1")
                    {
                        TrainingManager.zone10aTime = TrainingManager.getRushingYardTimeFloor(roomLevel, TrainingManager.player5ryValue);
                    }
                    endDragDrop();
                    autoOpenPlayerScreen();
                }
                else
                {
                    // No panel matched. Player5 keeps its parent and location, and only
                    // worldHex5's layout group is re-enabled.
                    PlayerStadiumScript.worldHex5.GetComponent<HorizontalLayoutGroup>().enabled = true;

                }
            }

            // Closes the colliding path. The same two calls run again right after the if-else.
            MasterCameraScript.turnOffDragging();
            objColliding = false;

        }
        else if(objColliding == false)
        {
            // Returns the card to the parent recorded at drag start, or to the one set by OnDrop.
            // SetParent keeps the world position by default, so the card stays where it was
            // released until a layout group moves it.
            this.transform.SetParent(parentToReturnTo);
            MasterCameraScript.turnOffDragging();
            endDragDrop();

        }
        // Runs after both branches, so every release ends here, including drags that never became
        // ready. On paths that already called endDragDrop it runs a second time, repeating the
        // layout and active toggles with the same end state.
        MasterCameraScript.turnOffDragging();
        objColliding = false;
        endDragDrop();

    }

    /// <summary>
    /// Redirects another card's return parent to this card's transform. pointerDrag is the
    /// GameObject being dragged. If it has no Dragv2, nothing changes, and a null pointerDrag makes
    /// GetComponent throw.
    /// </summary>
    public void OnDrop(PointerEventData eventData)
    {
        // Switches the camera out of dragging mode before the dragged card's own end-of-drag
        // handling.
        MasterCameraScript.turnOffDragging();
        Debug.Log("dropped!         ******");

        Dragv2 eventDataDrag = eventData.pointerDrag.GetComponent<Dragv2>();
        if (eventDataDrag != null)
            eventDataDrag.parentToReturnTo = this.transform;


    }

    void OnTriggerEnter2D(Collider2D other)
    {
    }

    /// <summary>
    /// Called on every physics step while this card's trigger overlaps another 2D collider. When
    /// several colliders overlap, the one reported last before release supplies the panel name.
    /// </summary>
    void OnTriggerStay2D(Collider2D other)
    {
        // Takes the collider's ToString text and drops its last 28 characters to get the name that
        // OnEndDrag compares. Text shorter than 28 characters makes Substring throw.
        panelObjectName = other.ToString();
        panelObjectName = panelObjectName.Substring(0, panelObjectName.Length - 28);
        // Raised on every overlapping step; only the end-of-drag code and endDragDrop lower it.
        objColliding = true;
        

    }

    /// <summary>
    /// Only logs. objColliding and panelObjectName are left as they are when the card leaves a
    /// collider.
    /// </summary>
    void OnTriggerExit2D(Collider2D other)
    {

        Debug.Log("you have exited");

    }
    /// <summary>
    /// Schedules openPlayerScreen on playerTapInfoScripts 0.8 seconds later. The method is found by
    /// name at run time, so renaming openPlayerScreen breaks this call without a compile error.
    /// </summary>
    public void autoOpenPlayerScreen()
    {
        playerTapInfoScripts.Invoke("openPlayerScreen", 0.8f);
        Debug.Log("sdfjsajfhsjakhfjkashfjkasjksa");
    }

    /// <summary>
    /// Shared clean-up for every release path. OnEndDrag can run it twice in one release, and each
    /// run leaves the same end state.
    /// </summary>
    public void endDragDrop()
    {
        MasterCameraScript.turnOffDragging();
        // Turning the LayoutElement off and on makes it mark the layout for rebuild, so the parent
        // layout group repositions the card in its new parent.
        GetComponent<LayoutElement>().enabled = false;
        GetComponent<LayoutElement>().enabled = true;
        objColliding = false;
        // Deactivating and reactivating the card runs OnDisable and then OnEnable on all of its
        // components.
        this.transform.gameObject.SetActive(false);
        this.transform.gameObject.SetActive(true);
        // Hides the sprite that a ready OnBeginDrag showed.
        GetComponent<SpriteRenderer>().enabled = false;
        // Lowers the shared flag that every drag event raised.
        playerTapInfo.playerDragged = false;
    }

}
