/*
 * Unity component for one training slot that holds a single player, takes its stat rules from a
 * score type, and runs a Timer (built here with 60-second ticks) up to the next milestone.
 * pullFromPrefs or build sets up rules, backend and timer; placing a player computes
 * nextMilestone; tryStartTraining validates and asks the backend, which calls startTraining back
 * to start the timer. Timer completion, skipping or removing the player asks the backend to stop,
 * and its answer arrives at stopTraining with the resulting modifier level. Room state is saved to
 * prefs under keys prefixed by the lowercased location name.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TrainingRoom : MonoBehaviour, IPlayerContainer
{
    private bool paused = false;
    private bool focused = false;
    private string thisObjectName;

    public Timer timer; // don't change this

    private ITRBackendBehaviour backendBehaviour;
    private SinglePlayerContainer playerContainer;

    public int level; // would love to make this private, but unity doesn't serialize private fields and needs to be serialized
    private string _locationName;
    public string locationName
    {
        get { return _locationName; }
        // Stored lowercased, so the prefs keys built from it are always lowercase.
        private set { _locationName = value.ToLower(); }
    }
    public bool currentlyTraining;
    /// <summary>
    /// Ticks needed for the placed player's next modifier level; null while the slot is empty,
    /// which blocks tryStartTraining.
    /// </summary>
    public int? nextMilestone;
    private bool loading;
    /// <summary>
    /// Ticks that passed while away, read in resumeTraining and taken off the player's energy in
    /// loadPlayer.
    /// </summary>
    private int? elaspedTime;

    private AbstractTrainingBehaviour trainingBehaviour;

    public int getTrainingDiamondCost()
    {
        if (playerContainer.getPlayerData() != null && nextMilestone != null)
        {
            // One diamond per started 5 ticks left: milestone 60 at time 47 leaves 13, and 13 / 5
            // rounds up to 3.
            int? time = nextMilestone - timer.time;
            return (int)Math.Ceiling((double)time / 5);
        }
        else
        {
            return 0;
        }
    }

    public double[,,] getTrainingMatrix()
    {
        return trainingBehaviour.getModifierMatrix();
    }

    public int getPrevTrainingTime()
    {
        return trainingBehaviour.getPrevTrainingTime(playerContainer.getPlayerData(), level);
    }

    public int getGoldCardCost()
    {
        if (!playerContainer.empty())
        {
            int[] goldCardCosts = new int[] { 500, 1500, 3000, 6000, 12000, 0 }; // the last one is just a filler, changed to 0 just incase so it doesn't cause damage down the line

            int modlvl = playerContainer.getPlayerData().getModlvl(trainingBehaviour.getScoreType());
            return goldCardCosts[modlvl];
        }
        return -1;
    }

    public int getTotalTrainingTime()
    {
        return trainingBehaviour.getTotalTrainingTime();
    }
    /// <summary>
    /// Returning true only means the start request went out; training actually begins when the
    /// backend calls startTraining.
    /// </summary>
    public bool tryStartTraining()
    {
        if (nextMilestone == null || playerContainer.empty())
        {
            Debug.Log("training failed, something missing");
            return false;
        }

        PlayerMono player = playerContainer.getPlayerHex();

        // Energy must cover the milestone's tick count.
        if (nextMilestone != null && player.energy.Amount < nextMilestone)
        {
            Debug.Log("not enough energy");
            return false;
        }

        int maxLevel = trainingBehaviour.getModifierMatrix().GetLength(2) - 1; // defined by total milestones in the matrix
        // With six milestones the maximum is 5, so a player at level 5 cannot start.
        if (player.playerObj.getModlvl(getScoreType()) >= maxLevel)
        {
            Debug.Log("player maxed");
            return false;
        }

        backendBehaviour.startTraining(playerContainer.getPlayerData());
        Debug.Log("training req sent");
        return true;
    }

    /// <summary>
    /// Called by the backend once the start is accepted; the timer is zeroed and then counts up to
    /// nextMilestone, which must be set by then.
    /// </summary>
    public void startTraining()
    {
        Debug.Log("startTrainingResponse " + locationName);
        currentlyTraining = true;
        timer.resetTimer();
        timer.startTimer((int)nextMilestone);

        // Removing before adding keeps exactly one subscription, so repeated starts do not send
        // several stop requests when the timer ends.
        timer.timerFinished -= timerFinished;
        timer.timerFinished += timerFinished;

        playerContainer.getPlayerHex().startTraining(timer);
        save();
    }

    public void pullFromPrefs(IPrefsXWrapper prefsXWrapper)
    {
        // locationName must be set before resumeTraining runs, because that method builds its
        // prefs key from it.
        locationName = transform.name.ToLower();
        string typeKey = prefsXWrapper.GetString(locationName + "RoomTypePrefs", string.Empty);
        currentlyTraining = prefsXWrapper.GetInt(locationName + "currentlyTraining", 0) == 1;

        // A stored "usingBackend" other than 1 selects the local FakeBackendBehaviour; the default
        // 1 talks to the server.
        ITRBackendBehaviour trbb = prefsXWrapper.GetInt("usingBackend", 1) == 1 ? new TRBackendBehaviour(this, typeKey, ConnectionManagerUtility.getSmartFoxConnection()) : new FakeBackendBehaviour(this, typeKey) as ITRBackendBehaviour;

        ICoroutineFunctions coroutineFunctions = gameObject.AddComponent<CoroutineFunctionsWrapper>();
        // A room saved as training resumes from its saved ticks plus elapsed ticks, and
        // resumeTraining also arms loading for loadPlayer.
        Timer timer = new Timer(coroutineFunctions, currentlyTraining ? resumeTraining(prefsXWrapper) : 0, interval: 60);

        build(typeKey, locationName, trbb, prefsXWrapper.GetInt(locationName + "level"), timer: timer, playerContainer: new SinglePlayerContainer(locationName, this.transform), coroutineFunctions: coroutineFunctions);
    }

    public void build(string trainingRoomType, string location, ITRBackendBehaviour backendBehaviour, int level = 0, int startTime = 0, Timer timer = null, SinglePlayerContainer playerContainer = null, ICoroutineFunctions coroutineFunctions = null)
    {
        // A name already set by pullFromPrefs is kept; otherwise location is used.
        locationName = locationName ?? location;
        this.level = level;
        SetColliderBool(false);
        this.playerContainer = playerContainer == null ? new SinglePlayerContainer(location, this.transform) : playerContainer;
        coroutineFunctions = coroutineFunctions == null ? gameObject.AddComponent<CoroutineFunctionsWrapper>() : coroutineFunctions;
        Debug.Log("Building room with type: " + trainingRoomType);

        // Each recognised score type picks its rule class and bumps the matching ShopLogicv2
        // counter; any other type leaves trainingBehaviour unset.
        switch (trainingRoomType)
        {
            case "Recpt":
                trainingBehaviour = new ReceptionRoomBehaviour();
                ShopLogicv2.recCount++;
                break;
            case "PaTD":
                trainingBehaviour = new PassingtouchRoomBehaviour();
                ShopLogicv2.patdCount++;
                break;
            case "RuYd":
                trainingBehaviour = new RushingyardRoomBehaviour();
                ShopLogicv2.ruydCount++;
                break;
            case "XP":
                trainingBehaviour = new ExtrapointRoomBehaviour();
                ShopLogicv2.xpCount++;
                break;
            case "FG":
                trainingBehaviour = new FieldgoalRoomBehaviour();
                ShopLogicv2.fgCount++;
                break;
            default:
                SetColliderBool(false);
                Debug.Log("Training room built with null type!! passed type was: " + trainingRoomType);
                break;
        }

        this.backendBehaviour = backendBehaviour;

        // Without a supplied timer, a new one starts at 0 with 60-second ticks.
        this.timer = timer == null ? new Timer(coroutineFunctions, 0, interval: 60) : timer;
    }

    public void trySkipTraining()
    {
        Debug.Log("inside method !!!");
        if (currentlyTraining)
        {
            // A bought stop asks the backend to finish the current level at once.
            backendBehaviour.stopTraining(playerContainer.getPlayerData(), resetIfNotFinished: true, bought: true);
        }
    }

    public void stopTraining(int endModlvl, PlayerData player)
    {
        // Ignored when not training, so a stop answer for an idle room changes nothing.
        if (!currentlyTraining) { return; }

        currentlyTraining = false;
        trainingBehaviour.updateModifier(player, endModlvl, level);
        // At level 5 the next milestone is 0.
        nextMilestone = trainingBehaviour.getNextMilestoneTime(endModlvl, level);
        Debug.Log("next milestone = " + nextMilestone.ToString());
        timer.resetTimer();
        PlayerMono player_hex = playerContainer.getPlayerHex();
        if (player_hex != null) player_hex.energy.unsubscribe(); // the server's reply can come after the player has left the slot
        player.setModlvl(endModlvl, getScoreType()); 
    }

    public bool placePlayer(PlayerMono player)
    {
        Debug.Log("player placed " + locationName);
        bool result = playerContainer.placePlayer(player);
        if (result)
        {
            int modlvl = player.playerObj.getModlvl(getScoreType());
            // For example, in the field goal rules at room level 0, a player at modifier level 1
            // gets matrix[0, 0, 2] = 60 ticks.
            nextMilestone = trainingBehaviour.getNextMilestoneTime(modlvl, level);
        }
        return result;
    }

    private void timerFinished(object sender, EventArgs e)
    {
        // A finished timer uses resetIfNotFinished false, which asks to advance the player to the
        // next modifier level.
        backendBehaviour.stopTraining(playerContainer.getPlayerData(), resetIfNotFinished: false, bought: false);
    }

    public int resumeTraining(IPrefsXWrapper prefsXWrapper)
    {
        loading = true;
        elaspedTime = prefsXWrapper.GetInt("timeElasped", 0);
        // Saved ticks plus elapsed ticks: 30 saved and 12 elapsed resume at 42; before
        // locationName is set, the object's lowercased name forms the key.
        int returnVar = prefsXWrapper.GetInt((locationName != null ? locationName : gameObject.name.ToLower()) + "time", 0) + (elaspedTime == null ? 0 : (int)elaspedTime);
        Debug.Log("prefs time " + returnVar);
        return returnVar;
    }

    public void loadPlayer(PlayerMono player, TrainingTracker trainingTracker = null, long? currentUTCMillils = null, IPrefsXWrapper prefsXWrapper = null)
    {
        // Only the first successful placement after a resume restores training; clearing loading
        // stops later placements from doing it again.
        if (placePlayer(player) && loading)
        {
            Debug.Log("player " + player.playerObj.GetPlayerName() + " loaded");
            Debug.Log("timer starting with " + timer.time);
            Debug.Log("training room training? " + currentlyTraining);
            Debug.Log("player training? " + player.playerObj.GetCurrentlyTraining());
            loading = false;
            if (prefsXWrapper != null && currentlyTraining)
            {
                timer.timerFinished -= timerFinished;
                timer.timerFinished += timerFinished;
                // No start value is passed, so the timer keeps the resumed tick count it was built
                // with.
                timer.startTimer((int)nextMilestone);
                player.energy.add((int)-elaspedTime);
                player.startTraining(timer);
            }
            else if (trainingTracker != null && trainingTracker.CurrentlyTraining && currentUTCMillils != null)
            {
                currentlyTraining = trainingTracker.CurrentlyTraining;
                timer.timerFinished -= timerFinished;
                timer.timerFinished += timerFinished;
                // Here the start tick comes from the tracker's minutes trained at the given UTC
                // time, replacing the timer's count.
                timer.startTimer((int)nextMilestone, trainingTracker.calculateMinutesTrained((long)currentUTCMillils));
            }
        }
    }

    /// <summary>
    /// Handler for the zone save event, writing to the prefs wrapper the event carries.
    /// </summary>
    public void saveToPrefs(object sender, ZoneFactory.SaveZoneEventArgs eventArgs)
    {
        save(eventArgs.prefsXWrapper);
    }
    private void save(IPrefsXWrapper prefsXWrapper = null)
    {
        // Without a wrapper, one on this object is reused or added.
        IPrefsXWrapper prefsXWrap = prefsXWrapper ?? gameObject.GetComponent<PrefsXWrapper>() ?? gameObject.AddComponent<PrefsXWrapper>();
        prefsXWrap.SetString(locationName + "RoomTypePrefs", trainingBehaviour.getScoreType());
        prefsXWrap.SetInt(locationName + "time", timer.time);
        prefsXWrap.SetInt(locationName + "currentlyTraining", currentlyTraining ? 1 : 0);
        prefsXWrap.SetInt(locationName + "level", level);
    }

    public string getLocationName()
    {
        return locationName;
    }

    public string getScoreType()
    {
        return trainingBehaviour.getScoreType();
    }

    public void removePlayer(PlayerMono player)
    {
        // Only the player held in this slot is removed; a reset stop is sent first, and
        // nextMilestone is cleared after.
        if (playerContainer.getPlayerData().Equals(player.playerObj))
        {
            backendBehaviour.stopTraining(player.playerObj, resetIfNotFinished: true, bought: false);
            playerContainer.removePlayer(player);
            nextMilestone = null;
        }
    }

    public string getNiceName()
    {
        return trainingBehaviour.getNiceName();
    }

    public void SetColliderBool(bool colliderBoolSetter)
    {
        gameObject.GetComponent<Collider2D>().enabled = colliderBoolSetter;
    }

    public void setHorizontalLayoutBool(bool horizontalLayoutSetter)
    {
        gameObject.GetComponent<HorizontalLayoutGroup>().enabled = horizontalLayoutSetter;
    }

    void Update()
    {
        // The collider is on only while the camera is being dragged, reapplied every frame, which
        // overrides build's disabling.
        if (MasterCamera.currentlyDragging)
        {
            SetColliderBool(true);
            
        }
        else
        {
            SetColliderBool(false);
        }
    }
}
