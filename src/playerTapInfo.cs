using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

using System.Collections;
using System.Collections.Generic;
using System;

public partial class playerTapInfo : MonoBehaviour, IPointerClickHandler {
    // Script references
    [SerializeField]
    public TrainingManager TrainingManagerScript;
    [SerializeField]
    public MasterCamera MasterCameraScript;
    [SerializeField]
    public PlayerStadiumManager PlayerManagerScript;
    [SerializeField]
    public playerTapEnergy playerEnergyScript;
    
    /// <summary>
    /// Set and cleared within a single OnPointerClick call, so it is false between clicks.
    /// </summary>
    bool playerClicked;
    public GameObject playerTapScreen;           // Screen gameObject for tapping on player
    public GameObject playerConcessionScreen;    // Screen gameObject for concession on player
    public GameObject playerLockerScreen;        // Screen gameObject for locker room on player
    public GameObject playerHex;                 // player hex function for change to a different hex
    public GameObject concessionPlayerHex;
    public GameObject lockerPlayerHex;
    public GameObject TrainingBarObject;         // Location of the training bar object for fill and talking cost
    public GameObject goldcard1;                 // card set for Golden Combo 1
    public GameObject goldcard2;                 // card set for Golden Combo 2
    public GameObject goldcard3;                 // card set for Golden Combo 3
    public GameObject goldcard4;                 // card set for Golden Combo 4
    public GameObject goldcard5;                 // card set for Golden Combo 5
    public GameObject whiteCoverCard;            // Card cover for the set that is currently selected
    public GameObject greycard;                  // Card Recovery location for the player
    public GameObject diamondcard1;              // card set for Silver Combo 1
    public GameObject diamondcard2;              // card set for Silver Combo 2
    public GameObject diamondcard3;              // card set for Silver Combo 3
    public GameObject diamondcard4;              // card set for Silver Combo 4
    public GameObject diamondcard5;              // card set for Silver Combo 5
    string playerObject;                        // player - Player1 to Player12
    public Text PlayerMiniText;                     // Mini text above the tapping box
    public Text PlayerNameText;                     // Big text for tapping box above the hex 
    public Text ConcessionMiniText;                 // Mini text for concessions above the tapping box
    public Text ConcessionPlayerNameText;           // Big text for concession box above the hex
    public Text LockerMiniText;                     // Mini text for locker room above tapping box
    public Text LockerPlayerNameText;               // Big text for locker room above the hex
    public Text TimeRemainText;                     // Mini text for time remaining below tapping box
    public Text LockerTimeRemainText;               // Mini text for time remaining below the locker room tapping box
    public Text TrainingBarText;                    // Oringe progression text and talking cost below the currently bonus below the bar and hex
    public Text CardCostText;                       // Cost Text
    public Text GreyCostText;
    public Text FinishText;                         // Time remaining text for tapping box
    public Text TimeText;                           // Time remaining numbers for tapping box
    public Text LockerFinishText;                   // Time remaining text for the locker room tapping box
    public Text LockerTimeText;                     // Time remaining numbers for the locker room
    public Image TrainBlueBar;                      // skillLevel bar for TrainBar AKA the Blue Bar Above PlayerMenu
    public Image TrainOrangeBar;
    float milestoneValue;
    float milestonePercent;
    public double trainingValue;
    float trainingPercent;
    float timeTrained;
    float timeLeft;
    float timePercent;
    string playerNameID;                        // player - "Name_Number"
    string playerName;                          // player - "Name"
    public int diamondcost;
    public int goldCardCost;
    public GameObject greycardGold;
    public GameObject greycardDiamond;
    public GameObject errorNoCards;
    public Text errorText;
    /// <summary>
    /// Static, so its value is shared by every instance of this script.
    /// </summary>
    public static bool timerStoped = false;           // Boolean for changing the timer off and on
    bool greyOn;
    public static int screenIndx = 0;
    int recoveryOn;


    // Shows the white card cover while the grey card is active
    void Update () {
        // Runs every frame, so the white cover always matches the grey card's active state,
        // whichever script toggles it.
        if (greycard.activeSelf == true) {
            whiteCoverCard.SetActive(true);
        } else {
            whiteCoverCard.SetActive(false);
        }
    }

    // Screen Update for loop - for showing the current room and time left
    IEnumerator screenUpdate() {
        // Waits briefly before the first refresh because openPlayerScreen has just drawn every
        // part of the panel itself.
        yield return new WaitForSeconds(.01f);
        
        while (true) {
            // Runs every half second while the panel is open, so the portrait, room, bar, time,
            // cards and grey card follow state changes made elsewhere without reopening the panel.
            playerPortraitSelector();
            playerCurrentRoom();

            playerBarFill();
            playerTimeDisplay();
            playerCardDisplay();
            greyCardCheck();

            resetText();
            
            Debug.Log("this is on");
            yield return new WaitForSeconds(.5f);
        }
    }


    // Player Clicked On
    public void OnPointerClick(PointerEventData eventData) {
        playerClicked = true;

        // A tap that ends a drag opens no panel. The drag flag is cleared after every click, so
        // only the drag just finished can suppress a tap.
        if (playerDragged == true) {
            playerClicked = false;
        }

        if (playerClicked == true) {
            openPlayerScreen();
            playerEnergyScript.openEnergyScreen();
            playerClicked = false;
        }
            playerDragged = false;
    }


    // Function for opening up the screen on the players with the overlay
    public void openPlayerScreen (){
        // Stops any refresh loop already running on this panel before a new one starts, so a
        // second tap doesn't leave two loops redrawing the same screen. StopCoroutine by name only
        // matches a coroutine that was started by name, as it is below.
        StopCoroutine("screenUpdate");

        playerNameSelector();
        playerPortraitSelector();
        playerCurrentRoom();

        // screenIndx is static, so every player panel shares the last chosen view. 0 opens
        // training, 1 opens concessions, and any other value opens the locker room.
        if (screenIndx == 0) {
            playerTapScreen.SetActive(true);
            playerConcessionScreen.SetActive(false);
            playerLockerScreen.SetActive(false);
            resetText();
        } else if (screenIndx == 1) {
            playerTapScreen.SetActive(false);
            playerConcessionScreen.SetActive(true);
            playerLockerScreen.SetActive(false);
            resetText();
        } else {
            playerTapScreen.SetActive(false);
            playerConcessionScreen.SetActive(false);
            playerLockerScreen.SetActive(true);
            resetText();
        }

        playerBarFill();
        playerTimeDisplay();
        playerCardDisplay();
        greyCardCheck();

        // Starts the half-second refresh loop by name so the string-based StopCoroutine calls can
        // find it. The loop keeps running until closePlayerScreen stops it.
        StartCoroutine("screenUpdate");
    }

    public void closePlayerScreen() {
        // Resets the player colliders before the screens are hidden.
        PlayerManagerScript.playerColliderReset();
        // Resets the shared view index so the next player opened starts on the training view.
        screenIndx = 0;
        recoveryOn = 0;
        StopCoroutine("screenUpdate");

        playerTapScreen.SetActive(false);
        playerConcessionScreen.SetActive(false);
        playerLockerScreen.SetActive(false);
        playerEnergyScript.resetPlayerObject();
        greyOn = false;
    }


    // Assign the names to the players
    public void playerNameSelector() {
        // playerObject holds the GameObject name, which must be exactly "Player1" to "Player12" to
        // match a branch below.
        playerObject = gameObject.name;

        // The GameObject name picks both the locker slot the name is read from and which single
        // gold combo card set is shown. Player1 uses locker1Name with goldcard1, up to Player5
        // with goldcard5.
        if (playerObject == "Player1") {
            playerNameID = PlayerStadiumManager.locker1Name;
            // Drops the last 11 characters of the locker name ID to leave the display name, so the
            // ID must be at least 11 characters long or Substring throws. Underscores in what
            // remains become spaces.
            playerName = playerNameID.Substring(0, (playerNameID.Length - 11) );
            playerName = playerName.Replace("_", " ");

            PlayerNameText.text = playerName;
            PlayerMiniText.text = playerName;
            ConcessionPlayerNameText.text = playerName;
            ConcessionMiniText.text = playerName;
            LockerPlayerNameText.text = playerName;
            LockerMiniText.text = playerName;

            goldcard1.SetActive(true);
            goldcard2.SetActive(false);
            goldcard3.SetActive(false);
            goldcard4.SetActive(false);
            goldcard5.SetActive(false);


        } else if (playerObject == "Player2") {
            playerNameID = PlayerStadiumManager.locker2Name;
            playerName = playerNameID.Substring(0, (playerNameID.Length - 11) );
            playerName = playerName.Replace("_", " ");

            PlayerNameText.text = playerName;
            PlayerMiniText.text = playerName;
            ConcessionPlayerNameText.text = playerName;
            ConcessionMiniText.text = playerName;
            LockerPlayerNameText.text = playerName;
            LockerMiniText.text = playerName;

            goldcard1.SetActive(false);
            goldcard2.SetActive(true);
            goldcard3.SetActive(false);
            goldcard4.SetActive(false);
            goldcard5.SetActive(false);

        } else if (playerObject == "Player3") {
            playerNameID = PlayerStadiumManager.locker3Name;
            playerName = playerNameID.Substring(0, (playerNameID.Length - 11) );
            playerName = playerName.Replace("_", " ");

            PlayerNameText.text = playerName;
            PlayerMiniText.text = playerName;
            ConcessionPlayerNameText.text = playerName;
            ConcessionMiniText.text = playerName;
            LockerPlayerNameText.text = playerName;
            LockerMiniText.text = playerName;

            goldcard1.SetActive(false);
            goldcard2.SetActive(false);
            goldcard3.SetActive(true);
             goldcard4.SetActive(false);
            goldcard5.SetActive(false);    

        } else if (playerObject == "Player4") {
            playerNameID = PlayerStadiumManager.locker4Name;
            playerName = playerNameID.Substring(0, (playerNameID.Length - 11) );
            playerName = playerName.Replace("_", " ");

            PlayerNameText.text = playerName;
            PlayerMiniText.text = playerName;
            ConcessionPlayerNameText.text = playerName;
            ConcessionMiniText.text = playerName;
            LockerPlayerNameText.text = playerName;
            LockerMiniText.text = playerName;

            goldcard1.SetActive(false);
            goldcard2.SetActive(false);
            goldcard3.SetActive(false);
            goldcard4.SetActive(true);
            goldcard5.SetActive(false);

        } else if (playerObject == "Player5") {
            playerNameID = PlayerStadiumManager.locker5Name;
            playerName = playerNameID.Substring(0, (playerNameID.Length - 11) );
            playerName = playerName.Replace("_", " ");

            PlayerNameText.text = playerName;
            PlayerMiniText.text = playerName;
            ConcessionPlayerNameText.text = playerName;
            ConcessionMiniText.text = playerName;
            LockerPlayerNameText.text = playerName;
            LockerMiniText.text = playerName;

            goldcard1.SetActive(false);
            goldcard2.SetActive(false);
            goldcard3.SetActive(false);
            goldcard4.SetActive(false);
            goldcard5.SetActive(true);
        }

        else if (playerObject == "Player6") {
            // Player6 to Player12 return early, so they get no name text and no gold card change.
            // The panel keeps whatever the last player left in place.
            return;

        } else if (playerObject == "Player7") {
            return;

        } else if (playerObject == "Player8") {
            return;
        
        } else if (playerObject == "Player9") {
            return;
        
        } else if (playerObject == "Player10") {
            return;
        
        } else if (playerObject == "Player11") {
            return;
        
        } else if (playerObject == "Player12") {
            return;
        
        } else {
            // Any GameObject name outside Player1 to Player12 only logs a message and leaves the
            // texts unchanged.
            Debug.Log("this broke");
        }

    }


    // After the playerName is found on the object, then apply the hex image to the screen
    public void playerPortraitSelector() {
        // The portrait sprite is found at "Images/" plus the full name ID, so each player ID needs
        // a matching sprite under a Resources/Images folder. A player set up before
        // playerNameSelector runs has a null ID, which gives the path "Images/".
        playerHex.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + playerNameID);
        concessionPlayerHex.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + playerNameID);
        lockerPlayerHex.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + playerNameID);
    }
}
