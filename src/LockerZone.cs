using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A locker holding several players; its capacity comes from the saved level.
/// </summary>
public class LockerZone : MonoBehaviour, IPlayerContainer {

    //app
    private bool focused = false;
    private bool paused = false;

    private string objectName;

    private MultiplePlayerContainer playerContainer;

    private int level;

    public Timer timer;

    void Awake() { 
        pullFromPrefs();
        // Each call to Awake adds another CoroutineFunctionsWrapper component and creates a new
        // Timer.
        timer = new Timer(gameObject.AddComponent<CoroutineFunctionsWrapper>(), 0, 60f);
        timer.startTimer(int.MaxValue);
        // Reads the same "LevelPrefs" key that LockerSuper uses for an object with this name.
        level = PlayerPrefs.GetInt(objectName + "LevelPrefs", 1);

        //have if and else statements showing which level does what in regards to spaces
        if(level == 1) {
            {
            playerContainer = new MultiplePlayerContainer(6, this.gameObject.name.ToLower(), transform);
            }
        } else if(level == 2) {
            {
            playerContainer = new MultiplePlayerContainer(12, this.gameObject.name.ToLower(), transform);
            }
        }
    }

    //pull functions within this script instead of through the seperate lockerZoneSuper
    public void pullFromPrefs() {
        objectName = this.gameObject.transform.name;
    }

    //watch out for duplicates
    void OnApplicationQuit() {
        saveToPrefs();
    }

    void OnApplicationPause(bool pauseStatus) {
        paused = pauseStatus;
        //on pause
        if (paused) {
            saveToPrefs();
        }
        //on resume
        else if (!paused) {
            // Only the name is read again on resume; the container, its players and the timer stay.
            Invoke("pullFromPrefs", 0.1f);
        }
    }

    //watch out for duplicates
    void OnApplicationFocus(bool hasFocus) {
        focused = hasFocus;
        //on enter, reload
        if (focused) {
            Invoke("pullFromPrefs", 0.05f);
        }
        //on exit
        else if (!focused) {
            saveToPrefs();
        }
    }

    //pull and save functions for manual, maybe needed for ondemand downloading
    public void saveToPrefs() {
        // Only the level is saved; which players are inside is not saved here.
        PlayerPrefs.SetInt(objectName + "LevelPrefs", level);
    }

    void Update() {
        if (MasterCamera.currentlyDragging) {
            SetColliderBool(true);
        }
        else {
            SetColliderBool(false);
        }
    }

    public void SetColliderBool(bool colliderBoolSetter) {
        this.gameObject.GetComponent<Collider2D>().enabled = colliderBoolSetter;
    }

    public void SetHorizontalLayoutBool(bool horizontalLayoutSetter) {
        this.gameObject.GetComponent<HorizontalLayoutGroup>().enabled = horizontalLayoutSetter;
        Debug.Log("Locker Layout Group now set to " + horizontalLayoutSetter);
    }

    public bool placePlayer(PlayerMono player) {
        bool placed = playerContainer.placePlayer(player);

        if (placed) {
            player.inLocker(timer);
        }
        return placed;
    }

    public void removePlayer(PlayerMono player) {
        playerContainer.removePlayer(player);
    }
}
