/*
 * Runs one concession room. Awake loads its saved state through a ConcessionSuper keyed by the
 * GameObject name, and pullFromPrefs then restarts two coroutines. goldProduction adds gold cards
 * every 15 seconds at a rate raised by the tier of the single placed player, clamps the store to
 * its limit and drains one energy from that player about once a minute. slowUpdate polls the store
 * five times a second to toggle the collect notification and the room trigger's collider.
 * collectGold moves the stored cards into the wallet, and pause, focus loss and quit write the
 * state back to PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class ConcessionZone : MonoBehaviour, IPlayerContainer {

    public Wallet WalletScript;

    private bool paused = false;
    private bool focused = false;

    private SinglePlayerContainer playerContainer;

    private string thisObjectName;
    private string playerCount;

    public GameObject collectNotification;
    public GameObject concessionHighlight;

    public ConcessionSuper concessionObj;

    /// <summary>
    /// Offline time handed in through elapsedTimeDelay; goldProduction uses it on its next pass and
    /// then sets it back to 0.
    /// </summary>
    private int elapsedTime; // imported elapsedTime from timemaster
    private int elapsedEnergyTime; // imported elapsedTime from timemaster
    private Timer timer;

    public bool collectable;
    public GameObject RoomTrigger;

    /// <summary>
    /// Indexed by player tier 0 to 3; playerBonusCheck returns 50 for any tier above 3.
    /// </summary>
    private static readonly int[] TIER_BONUS = new int[] {250, 100, 100, 50}; //bonus amounts for tiers

    void Awake() {
        // The ConcessionSuper has to exist before pullFromPrefs, because that method calls its
        // Load.
        concessionObj = new ConcessionSuper();
        pullFromPrefs();

    }

    void Update() {
        // The collider is enabled only while the camera is being dragged.
        if (MasterCamera.currentlyDragging) {
            SetColliderBool(true);
        }
        else {
            SetColliderBool(false);
        }
    }

    public void pullFromPrefs() {
        thisObjectName = this.gameObject.transform.name;
        concessionObj.Load(thisObjectName);
        
        playerContainer = new SinglePlayerContainer(thisObjectName, this.transform);
        playerBonusCheck();
        // Stopping by name first keeps a repeated pullFromPrefs from running two copies of each
        // coroutine.
        StopCoroutine("goldProduction");
        StopCoroutine("slowUpdate");
        StartCoroutine("goldProduction");
        StartCoroutine("slowUpdate");
        // One second later, the offline time is taken off the placed player's energy.
        Invoke("elapsedEnergyTimeDelay", 1);
    }
    public void saveToPrefs() {
        thisObjectName = this.gameObject.transform.name;
        concessionObj.Save(thisObjectName);
    }

    public void SetColliderBool(bool colliderBoolSetter) {
        this.gameObject.GetComponent<Collider2D>().enabled = colliderBoolSetter;
    }

    public void SetHorizontalLayoutBool(bool horizontalLayoutSetter) {
        this.gameObject.GetComponent<HorizontalLayoutGroup>().enabled = horizontalLayoutSetter;
    }

    public void elapsedTimeDelay(int offlineTime) {
        elapsedTime = offlineTime;
        Debug.Log(elapsedTime + " this is the time that has passed for the concession");
    }

    private void elapsedEnergyTimeDelay() {
        // Both branches reset elapsedEnergyTime to 0; only an occupied room charges its player.
        elapsedEnergyTime = TimeMaster.intTotalOffline;
        if(playerContainer.empty()) {
            elapsedEnergyTime = 0;
        } else {
            playerContainer.getPlayerHex().energy.add(-elapsedEnergyTime);
            elapsedEnergyTime = 0;
        }
    }

    public bool placePlayer(PlayerMono player) {
      Debug.Log("place player");
        bool placed = playerContainer.placePlayer(player); // just to test if the place did indeed root. i pass in true of false in the grand return statement

        Debug.Log(placed);

        if (placed) {
          player.inConcession();
          Debug.Log(player + "place player inside");
        }

        return placed;

    }

    public void removePlayer(PlayerMono player) {
        playerContainer.removePlayer(player);
    }

    public int playerBonusCheck() {

        if(playerContainer.empty()) {
            return 0;
        }

        // Example: tier 0 gives 250, tiers 1 and 2 give 100, and tier 3 and every tier above it
        // give 50.
        int tier = playerContainer.getPlayerHex().playerObj.GetTier();
        
        if(tier > 3) { //super star tier
          return 50;
        }

        return TIER_BONUS[tier];
    }

    public void collectGold() {
        // Only whole cards move to the wallet; any fraction carried inside ConcessionSuper stays
        // there for later additions.
        WalletScript.AddGoldCardAmount(concessionObj.GetGoldCardContainer());
        concessionObj.SetGoldCardContainer(0);
        collectNotification.SetActive(false);
    }

    IEnumerator goldProduction() {
        yield return new WaitForSeconds(0.01f);
        int i = 0;

        while(true) {

            i++; //incremented once per loop

            // Example: a tier 0 player gives 2250 cards per hour, which is 9.375 per 15-second
            // interval (240 intervals per hour). With elapsedTime 2 the pass adds 9.375*2*4 +
            // 9.375 = 84.375, since each unit of elapsedTime counts as four intervals.
            int cardsPerHour = 2000 + playerBonusCheck();
            float cardsPerInterval = cardsPerHour / 240f;
            float goldCardAdder = cardsPerInterval * elapsedTime * 4 + cardsPerInterval;
            
            
            elapsedTime = 0;
            concessionObj.AddGoldCardContainer(goldCardAdder);
            GoldContainerLimitCheck();
            Debug.Log(concessionObj.GetGoldCardContainer() + " this is what is being held in the concession");
            goldCardAdder = 0; //set back to 0 because im adding the goldCardAdder to goldcardcontainer

            // Every fourth pass, about once a minute at 15-second waits, the placed player loses
            // one energy.
            if(i % 4 == 0) {
                if(!playerContainer.empty()){
                    playerContainer.getPlayerHex().energy.add(-1);
                }
            }

            yield return new WaitForSeconds(15);
        }
    }

    IEnumerator slowUpdate() { 
      playerBonusCheck();
      GoldContainerLimitCheck();
      while(true) {
          // More than one stored card makes the room collectable. The room trigger's collider is
          // disabled so the notification can take the press.
          if(concessionObj.GetGoldCardContainer() > 1) {
              RoomTrigger.GetComponent<BoxCollider2D>().enabled = false; //supposed to disable the collider so you can press the notification
              concessionHighlight.SetActive(false);
              collectable = true;
              collectNotification.SetActive(true);
          }
          else {
              RoomTrigger.GetComponent<BoxCollider2D>().enabled = true;
              collectable = false;
              collectNotification.SetActive(false);
          }

          yield return new WaitForSeconds(0.2f);
      }
    }

    public void GoldContainerLimitCheck() {
        // Clamps the store down to the limit; cards above the limit are dropped, not kept.
        if(concessionObj.GetGoldCardContainer() > concessionObj.GetGoldCardLimit()) { //this stops the concession from being overfilled
            concessionObj.SetGoldCardContainer(concessionObj.GetGoldCardLimit());
        }
    }

    //watch out for duplicates
    void OnApplicationQuit() {
        saveToPrefs();
    }

    void OnApplicationPause(bool pauseStatus) {
        paused = pauseStatus;
        //on pause
        if (paused) {
            // Pause, focus loss and quit all save, so the same keys may be written more than once
            // with the same values.
            saveToPrefs();
            
        }
        //on resume
        else if (!paused) {
        }
    }

    //watch out for duplicates
    void OnApplicationFocus(bool hasFocus) {
        focused = hasFocus;
        //on enter
        if (focused) {
        }
        //on exit
        else if (!focused) {
            saveToPrefs();
        }
    }
}
