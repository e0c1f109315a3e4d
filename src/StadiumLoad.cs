/*
 * Sets up the stadium scene on Awake. It reads the gold, diamond and trophy counts from
 * PlayerPrefs into static fields, shows or hides the scoreboard, hides every training room, may
 * hide the five player objects, and then shows one room per zone based on the saved room type.
 * Room choices are also passed to ShopLogic through its static flags. ShopLogicScript.lateStart
 * runs after the scoreboard step and again after the rooms are set. Update writes the counts into
 * the main and shop texts every frame and caps gold at 20000. Closing the display screens, pausing
 * or losing focus saves the gold and diamond counts.
 */
using UnityEngine.UI;
using UnityEngine;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Requests;
using Sfs2X.Logging;

public class StadiumLoad : MonoBehaviour {

    public ShopLogic ShopLogicScript;
	public StadiumUpgradeScreenDisplay StadiumUpgradeScreenDisplayScript;

	private bool paused = false;
	private bool focused = false;

    private int clearOutPlayerCount; //use to determine whether or not the stadium will have default roster in Start

    /// <summary>
    /// Static, so other scripts can read and change these counts directly; Update shows whatever
    /// value they hold.
    /// </summary>
    public static int goldCardAmount;//use to determine current gold card amount
	public static int diamondCardAmount;//use to determine current diamond card amount
	public static int trophyAmount;

	//text for app to load into
	public Text mainGoldCardText;
	public Text mainDiamondCardText;
	public Text mainTrophyText;
	public Text shopGoldCardText;
	public Text shopDiamondCardText;

    //master objects that house the zones
	public GameObject Zone7a;
	public GameObject Zone8a;
	public GameObject Zone9a;
	public GameObject Zone10a;

	//player slot objects
	public GameObject p1;
	public GameObject p2;
	public GameObject p3;
	public GameObject p4;
	public GameObject p5;
	//objects for each room in the zones
	public GameObject recep7a;
	public GameObject passing7a;
	public GameObject rushing7a;
	public GameObject extra7a;

	public GameObject recep8a;
	public GameObject passing8a;
	public GameObject rushing8a;
	public GameObject extra8a;

	public GameObject recep9a;
	public GameObject passing9a;
	public GameObject rushing9a;
	public GameObject extra9a;

	public GameObject recep10a;
	public GameObject passing10a;
	public GameObject rushing10a;
	public GameObject extra10a;

	public GameObject lockerDisplay;
	public GameObject trainingDisplay;
	public GameObject concessionDisplay;

	public GameObject scoreboard;


	void Awake() {
        goldCardAmount = PlayerPrefs.GetInt("currentGoldCardPrefs", 16180);
		diamondCardAmount = PlayerPrefs.GetInt("currentDiamondCardPrefs", 25);
		trophyAmount = PlayerPrefs.GetInt("trophyCount", 100);
    
		clearOutPlayerCount = PlayerPrefs.GetInt("numTeamsPrefs", 0);

		clearOutPlayerCount = 5;
		
		// The flag is stored as the string "true" or "false"; any value other than "true" hides
		// the scoreboard.
		string scoreboardCheck = PlayerPrefs.GetString("scoreboardBuilt", "false");
	    if(scoreboardCheck == "true") {
            SpawnScoreBoard(true);
		} else {
            SpawnScoreBoard(false);
		}

		// All sixteen rooms start hidden, so SpawnZoneRooms shows at most one room per zone.
		recep7a.SetActive(false);
		recep8a.SetActive(false);
		recep9a.SetActive(false);
		recep10a.SetActive(false);
		passing7a.SetActive(false);
		passing8a.SetActive(false);
		passing9a.SetActive(false);
		passing10a.SetActive(false);
		rushing7a.SetActive(false);
		rushing8a.SetActive(false);
		rushing9a.SetActive(false);
		rushing10a.SetActive(false);
		extra7a.SetActive(false);
		extra8a.SetActive(false);
		extra9a.SetActive(false);
		extra10a.SetActive(false);

		// Runs only when clearOutPlayerCount is 0. GameObject.Find returns only active objects, so
		// Player0 to Player4 must be active in the scene at this point.
		if(clearOutPlayerCount == 0) {
			p1 = GameObject.Find("Player0"); //find players from this game object and set them all to inactive
			p2 = GameObject.Find("Player1");
			p3 = GameObject.Find("Player2");
			p4 = GameObject.Find("Player3");
			p5 = GameObject.Find("Player4");
		
			p1.SetActive(false);
			p2.SetActive(false);
			p3.SetActive(false);
			p4.SetActive(false);
			p5.SetActive(false);

			Debug.Log("player objects have been found and turned off because the week has been reset or you have not drafted");
		}

		SpawnZoneRooms();
	}

    public void SpawnScoreBoard(bool scoreboardSetter) {
		scoreboard.SetActive(scoreboardSetter);
		// The scene object and ShopLogic's static flag take the same value, and lateStart then
		// runs with that flag already set.
		ShopLogic.scoreboardBuilt = scoreboardSetter;
		ShopLogicScript.lateStart();
	}

	public void SpawnZoneRooms() {
		//Zone7a
		if(PlayerPrefs.GetString("Zone7aRoomTypePrefs") == "reception") {
			Zone7a.SetActive(true);
			recep7a.SetActive(true);

			ShopLogic.receptionBuilt = true;
			ShopLogic.Zone7aBuilt = true;
		} else if (PlayerPrefs.GetString("Zone7aRoomTypePrefs") == "passingTouch") {
			Zone7a.SetActive(true);
			passing7a.SetActive(true);

			ShopLogic.passingTBuilt = true;
			ShopLogic.Zone7aBuilt = true;
		} else if (PlayerPrefs.GetString("Zone7aRoomTypePrefs") == "rushingYard") {
			Zone7a.SetActive(true);
			rushing7a.SetActive(true);

			ShopLogic.rushingYBuilt = true;
			ShopLogic.Zone7aBuilt = true;
		} else if (PlayerPrefs.GetString("Zone7aRoomTypePrefs") == "extraPoint") {
			Zone7a.SetActive(true);
			extra7a.SetActive(true);

			ShopLogic.extraPBuilt = true;
			ShopLogic.Zone7aBuilt = true;
		} else {
			// Any other saved value, including a missing key, hides the whole zone.
			Zone7a.SetActive(false);
		}
		//Zone8a
		if(PlayerPrefs.GetString("Zone8aRoomTypePrefs") == "reception") {
			Zone8a.SetActive(true);
			recep8a.SetActive(true);

			ShopLogic.receptionBuilt = true;
			ShopLogic.Zone8aBuilt = true;
		} else if (PlayerPrefs.GetString("Zone8aRoomTypePrefs") == "passingTouch") {
			Zone8a.SetActive(true);
			passing8a.SetActive(true);

			ShopLogic.passingTBuilt = true;
			ShopLogic.Zone8aBuilt = true;
		} else if (PlayerPrefs.GetString("Zone8aRoomTypePrefs") == "rushingYard") {
			Zone8a.SetActive(true);
			rushing8a.SetActive(true);

			ShopLogic.rushingYBuilt = true;
			ShopLogic.Zone8aBuilt = true;
		} else if (PlayerPrefs.GetString("Zone8aRoomTypePrefs") == "extraPoint") {
			Zone8a.SetActive(true);
			extra8a.SetActive(true);

			ShopLogic.extraPBuilt = true;
			ShopLogic.Zone8aBuilt = true;
		} else {
			Zone8a.SetActive(false);
		}
		//Zone9a
		if(PlayerPrefs.GetString("Zone9aRoomTypePrefs") == "reception") {
			Zone9a.SetActive(true);
			recep9a.SetActive(true);

			ShopLogic.receptionBuilt = true;
			ShopLogic.Zone9aBuilt = true;
		} else if (PlayerPrefs.GetString("Zone9aRoomTypePrefs") == "passingTouch") {
			Zone9a.SetActive(true);
			passing9a.SetActive(true);

			ShopLogic.passingTBuilt = true;
			ShopLogic.Zone9aBuilt = true;
		} else if (PlayerPrefs.GetString("Zone9aRoomTypePrefs") == "rushingYard") {
			Zone9a.SetActive(true);
			rushing9a.SetActive(true);

			ShopLogic.rushingYBuilt = true;
			ShopLogic.Zone9aBuilt = true;
		} else if (PlayerPrefs.GetString("Zone9aRoomTypePrefs") == "extraPoint") {
			Zone9a.SetActive(true);
			extra9a.SetActive(true);

			ShopLogic.extraPBuilt = true;
			ShopLogic.Zone9aBuilt = true;
		} else {
			Zone9a.SetActive(false);
		}
		//Zone10a
		if(PlayerPrefs.GetString("Zone10aRoomTypePrefs") == "reception") {
			Zone10a.SetActive(true);
			recep10a.SetActive(true);

			ShopLogic.receptionBuilt = true;
			ShopLogic.Zone10aBuilt = true;
		} else if (PlayerPrefs.GetString("Zone10aRoomTypePrefs") == "passingTouch") {
			Zone10a.SetActive(true);
			passing10a.SetActive(true);

			ShopLogic.passingTBuilt = true;
			ShopLogic.Zone10aBuilt = true;
		} else if (PlayerPrefs.GetString("Zone10aRoomTypePrefs") == "rushingYard") {
			Zone10a.SetActive(true);
			rushing10a.SetActive(true);

			ShopLogic.rushingYBuilt = true;
			ShopLogic.Zone10aBuilt = true;
		} else if (PlayerPrefs.GetString("Zone10aRoomTypePrefs") == "extraPoint") {
			Zone10a.SetActive(true);
			extra10a.SetActive(true);

			ShopLogic.extraPBuilt = true;
			ShopLogic.Zone10aBuilt = true;
		} else {
			Zone10a.SetActive(false);
		}

		// Runs after all four zones, so ShopLogic sees the final set of built flags.
		ShopLogicScript.lateStart();
	}

	//use this to view currencies save their values when the values dont change
	void Update() {
		
		//show amount of rarity cards
		mainGoldCardText.text = goldCardAmount.ToString();
		mainDiamondCardText.text = diamondCardAmount.ToString();
		mainTrophyText.text = trophyAmount.ToString();

		//show amount of both rarity cards in shop
		shopGoldCardText.text = goldCardAmount.ToString();
		shopDiamondCardText.text = diamondCardAmount.ToString();

		// The cap is applied after the texts are set, so a value above 20000 shows for one frame
		// before it is lowered.
		if(goldCardAmount > 20000) {
			goldCardAmount = 20000;
		}
	}

	public void closeDisplayScreens() {
		lockerDisplay.SetActive(false);
		trainingDisplay.SetActive(false);
		concessionDisplay.SetActive(false);
		// Only the gold and diamond counts are written here; trophyAmount is read in Awake but not
		// saved by this class.
		PlayerPrefs.SetInt("currentGoldCardPrefs", goldCardAmount);
		PlayerPrefs.SetInt("currentDiamondCardPrefs", diamondCardAmount);
	}

	void OnApplicationPause(bool pauseStatus) {
		paused = pauseStatus;
		//on pause
		if (paused) {
			// Pausing or losing focus closes the display screens, which also saves gold and
			// diamonds.
			closeDisplayScreens();
		}
		//on resume
		else if (!paused) {
		}
	}

	void OnApplicationFocus(bool hasFocus) {
		focused = hasFocus;
		//on enter
		if (focused) {
		}
		//on exit
		else if (!focused) {
			closeDisplayScreens();
		}
	}
}
