/*
 * Runs the stadium's zone economy and the zone camera taps in a Unity scene. ZoneManager's Start
 * loads the saved currency, stadium level and room types of zone B and zones 7a to 10a from
 * PlayerPrefs, and takes the offline time from the TimeMaster object. Through delayed Invoke
 * calls, onStadiumReturn then rebuilds each zone's graphics, milestone table and panel text, and
 * credits zone B's offline earnings. Buying a room takes two steps: a shop selection method checks
 * gold and vacancy and stores the choice in currentlyOnPurchase, then the build bubble of an empty
 * zone charges the cost and places the room. Static fields share zone state with other scripts,
 * and the prefs are saved when the app pauses, loses focus or quits; ZoomManager counts taps on
 * each zone's zoom button and asks the camera script to zoom in on the second tap and back out on
 * the third.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps its zone and currency state either in static fields, which other scripts read and which
/// keep their values when Start runs again, or in instance fields that Start reloads from
/// PlayerPrefs.
/// </summary>
public class ZoneManager : MonoBehaviour {

// CALLING METHODS FROM OTHER SCRIPTS
public SetItemActive SetItemActiveScript; // set item active is the shop menu script
/// <summary>
/// Receives one graphics call per zone and room type, such as Zone7aRecep1, both when saved rooms
/// are restored and when a new room is built.
/// </summary>
public ZoneBuildings ZoneBuildingsScript; // responsible for what is in the individual zone
/// <summary>
/// Its zone B timer is stopped and restarted in Start and again whenever a concession1 zone B is
/// restored.
/// </summary>
public TimerMaster TimerMasterScript;
/// <summary>
/// Its test_shopOFF is called before a purchase goes on, so the shop menu closes first.
/// </summary>
public testshop testshopscript;


// ZONE MILESTSONE ARRAYS , MOVED TO TOP OF SCRIPT TO SIMPLIFY TOGGLING
public static int[] zone7aMilestones = new int[6];
public static int[] zone8aMilestones = new int[6];
public static int[] zone9aMilestones = new int[6];
public static int[] zone10aMilestones = new int[6];


/// <summary>
/// Six-step milestone tables for level-1 rooms, each starting at 0. The static zone milestone
/// fields are pointed at these same arrays, not at copies, so all zones holding the same table
/// share one array and a write to an element shows in each of them.
/// </summary>
int[] lvl1RecFgMilestone = {0, 20, 60, 120, 240, 480};
int[] lvl1ExpMilestone = {0, 5, 15, 30, 60, 120};


// CURRENCY TEXT
public Text currencyText; // GOLD
public Text currencyDiamondText;
public Text currencyShop;
public Text currencyDiamondShop;
public Text trophyText;

// STADIUM LEVEL
public static int stadiumLevel;
/// <summary>
/// Only a load buffer: Start copies it into the static stadiumLevel, which is what the rest of the
/// class branches on.
/// </summary>
int stadiumLevelPrefs;
/// <summary>
/// Becomes 1 once checkZoneVacancy finds every level-1 zone built; while it is 1 the room selection
/// methods log and do not open the build bubbles.
/// </summary>
public static int allZonesFull;



// SCOREBOARD BUTTON AND SHOP MANAGER
public GameObject DraftButton;
/// <summary>
/// Both are hidden while a room selection waits for a zone bubble, and are shown again when a zone
/// build completes.
/// </summary>
public GameObject BuildButton;
	// SCOREBOARD AND SHOP PRICE

	// CONCESSION PRICES
	int concession1Cost = 1500;
	int concession2Cost = 3000;
	int concession3Cost = 7000;
	int concession4Cost = 14000;

	// CONCESSION MAXES
	int concession1MaxProduced = 5000;
	int concession2MaxProduced = 10000;
	int concession3MaxProduced = 15000;
	int concession4MaxProduced = 25000;



	/// <summary>
	/// The scoreboard is charged the moment it is selected. The tier-1 training room costs below
	/// are compared with the balance at selection but charged only when a zone bubble is pressed.
	/// With the default 16180 gold, xpTrain1 and fgTrain1 (10000) are affordable, while recepTrain1
	/// and ryTrain1 (17500) and ptTrain1 (20000) are not.
	/// </summary>
	int scoreboardCost = 5000;
			int locker1Slots = 6;
			int locker2Slots = 12;
			int locker3Slots = 20;
			int recepTrain1RoomCost = 17500;
		    int recepTrain2RoomCost = 3000;
		    int recepTrain3RoomCost = 4500;

		    int passTouchTrain1RoomCost = 20000;
		    int passTouchTrain2RoomCost = 3000;
		    int passTouchTrain3RoomCost = 4500;

		    int rushYardTrain1RoomCost = 17500;
		    int rushYardTrain2RoomCost = 3000;
		    int rushYardTrain3RoomCost = 4500;

		    int xpTrain1RoomCost = 10000;
		    int xpTrain2RoomCost = 3000;
		    int xpTrain3RoomCost = 4500;

		    int fgTrain1RoomCost = 10000;
		    int fgTrain2RoomCost = 3000;
		    int fgTrain3RoomCost = 4500;


	/// <summary>
	/// Popup shown when gold is short; NoCardsUpdate hides it 1.5 s later, and shopClosed hides it
	/// at once.
	/// </summary>
	public GameObject NoCards;



//  OPTIONS MENU PAUSE
bool paused;
bool focused;


// IHS ZONE B

	// zone B = red zone which is the BUILDABLE ZONE 
	// zone B is points on the field and features revenue generating buildings


public GameObject ZoneBNotif;
// these values are for all zones
string zoneBType;

/// <summary>
/// Room type strings such as "empty", "recepTrain1" or "xpTrain1". Each must match one of the
/// string branches in onStadiumReturn and the build methods, and each is saved under its zone's
/// TypePrefs key.
/// </summary>
string zone7aType;
string zone8aType;
string zone9aType;
string zone10aType;

/// <summary>
/// Load buffers for the type strings, filled from PlayerPrefs in Start.
/// </summary>
string zoneBTypePrefs;

string zone7aTypePrefs;
string zone8aTypePrefs;
string zone9aTypePrefs;
string zone10aTypePrefs;



// binary values for all zones, non null cells 1 or ZERO.
int zoneBFull;
/// <summary>
/// toggleBuildZones shows a zone's bubble only while its flag is 0. Being static, the flags keep
/// their values when Start is re-run.
/// </summary>
public static int zone7aFull;
public static int zone8aFull;
public static int zone9aFull;
public static int zone10aFull;

	// BUILD ZONE BUBBLES
	public GameObject Zone7aBuild;
	public GameObject Zone8aBuild;
	public GameObject Zone9aBuild;
	public GameObject Zone10aBuild;
	
	
	// GOLD CARD CAPACITY MAX
	int maxGoldCardCapacity;

	// PLAYER CARDS CURRENT VALUE STUFF
	public static int currentGoldCardQuantity;
	int currentGoldCardPrefs;    // this is the prefs version

	int maxGoldDiamondCapacity;

	public static int currentDiamondCardQuantity;
	int currentDiamondCardPrefs;


	/// <summary>
	/// Loaded from the trophyCount key in Start and only displayed by this class; nothing here
	/// writes it back.
	/// </summary>
	public int currentTrophyAmount;




	// what did the player select?
string currentlyOnPurchase;


// ZONE B
public static double zoneBValue;
/// <summary>
/// Zone B's accumulated earnings: restored from prefs in Start, increased by the offline amount in
/// onStadiumReturn, and saved as a float.
/// </summary>
public static double zoneBStored;
float zoneBStoredPrefs;
/// <summary>
/// Set together with zoneBValue when a concession1 zone B is restored.
/// </summary>
public static double zoneBCap;

/// <summary>
/// Start sets all five to the same offline time; only zoneBElapsed feeds a calculation in this
/// class.
/// </summary>
public static double zoneBElapsed, zone7aElapsed, zone8aElapsed, zone9aElapsed, zone10aElapsed;

// panelPlayer elapsed times
public static float p1energyElapsed;
public static float p2energyElapsed;
public static float p3energyElapsed;
public static float p4energyElapsed;
public static float p5energyElapsed;



	/// <summary>
	/// Runs every frame to mirror the currency into the labels and to keep gold at or under the
	/// stadium level's capacity.
	/// </summary>
	void Update() {

		// The stadium labels and the shop labels show the same two values, so nothing else has to
		// refresh them.
		currencyText.text = currentGoldCardQuantity.ToString();
		currencyDiamondText.text = currentDiamondCardQuantity.ToString();

		currencyShop.text = currentGoldCardQuantity.ToString();
		currencyDiamondShop.text = currentDiamondCardQuantity.ToString();

		trophyText.text = currentTrophyAmount.ToString();

		// FIX PROBLEMS WITH CARDS

		if (currentGoldCardQuantity > maxGoldCardCapacity)
		{
			// Example at stadium level 1: gold of 20500 is cut to 20000 on the next frame.
			// Diamonds have no such clamp, and the clamped value reaches PlayerPrefs only at the
			// next save.
			currentGoldCardQuantity = maxGoldCardCapacity;
		}
	}


	/// <summary>
	/// Runs at scene start and again by name from OnApplicationPause and OnApplicationFocus. Each
	/// run reloads the saved values, restarts the zone B timer and schedules another zone restore,
	/// so any step added here is repeated on every resume.
	/// </summary>
	void Start () {

		// PULL UP THE PREFS

		stadiumLevelPrefs = PlayerPrefs.GetInt("stadiumLevelPrefs", 1);
		// The default of 1, used when no level was saved, selects the level-1 branches below.
		stadiumLevel = stadiumLevelPrefs;


		// First-run defaults of 16180 gold, 25 diamonds and 100 trophies, used only while their
		// keys are absent.
		currentGoldCardPrefs = PlayerPrefs.GetInt("currentGoldCardPrefs", 16180);
		currentGoldCardQuantity = currentGoldCardPrefs;
		
		currentDiamondCardPrefs = PlayerPrefs.GetInt("currentDiamondCardPrefs", 25);
		currentDiamondCardQuantity = currentDiamondCardPrefs;

		currentTrophyAmount = PlayerPrefs.GetInt("trophyCount", 100);


		// PlayerPrefs holds this as a float. It is widened back into the double zoneBStored, to
		// which onStadiumReturn later adds the offline earnings.
		zoneBStoredPrefs = PlayerPrefs.GetFloat("zoneBStoredPrefs", 0);
		zoneBStored = zoneBStoredPrefs;




		// BUTTON RETURNS
		currentlyOnPurchase = "none";




		// find time ellapsed: elapsed time
		GameObject currenttime = GameObject.Find("TimeMaster");
		// Needs a scene object named TimeMaster with a TimeMaster component. If the name is
		// missing, GameObject.Find returns null and GetComponent throws, which stops the rest of
		// Start.
		TimeMaster currenttimescript = currenttime.GetComponent<TimeMaster>();

		// totalOffline is used as is; the zone B formula in onStadiumReturn multiplies it
		// directly.
		double elapsedTime = currenttimescript.totalOffline;
		Debug.Log(elapsedTime + "   elapsed time RAW");

		// "light up" all the zones
		zone7aElapsed = elapsedTime;
		zone8aElapsed = elapsedTime;
		zone9aElapsed = elapsedTime;
		zone10aElapsed = elapsedTime;
		zoneBElapsed = elapsedTime;

		// Passes the same offline time to TrainingManager as a float for player energy.
		TrainingManager.panelPlayerEnergyTime = (float)elapsedTime;
		Debug.Log(TrainingManager.panelPlayerEnergyTime);


		// The zone B timer is restarted here, and again in onStadiumReturn when zone B is a
		// concession.
		TimerMasterScript.stopzoneBTimer();

		TimerMasterScript.startzoneBTimer();

		// Zone B defaults to concession1, so a first run credits it in onStadiumReturn even before
		// anything is built.
		zoneBTypePrefs = PlayerPrefs.GetString("zoneBTypePrefs", "concession1");
		zoneBType = zoneBTypePrefs;





		
		// Because Start can run again, this also hides any bubbles still showing from before.
		Invoke("toggleOffBuildZones", 0.5f); //you have to make this wait so the prefs can load first


		// Saved room types for zones 7a to 10a are read at every stadium level, which all build
		// in these four zones.
		zone7aTypePrefs = PlayerPrefs.GetString("zone7aTypePrefs", "empty"); 
		// An absent key gives "empty", so on a first run every zone is restored as empty and its
		// bubble can be offered.
		zone7aType = zone7aTypePrefs;

		
		zone8aTypePrefs = PlayerPrefs.GetString("zone8aTypePrefs", "empty"); 
		zone8aType = zone8aTypePrefs;
		
		
		zone9aTypePrefs = PlayerPrefs.GetString("zone9aTypePrefs", "empty"); 
		zone9aType = zone9aTypePrefs;
		
		
		zone10aTypePrefs = PlayerPrefs.GetString("zone10aTypePrefs", "empty"); 
		zone10aType = zone10aTypePrefs;


		// STADIUM LEVEL 1 only

		if (stadiumLevel == 1)
		{

			// This is the capacity Update clamps gold to: 20000 at level 1 and 40000 at levels 2
			// and 3. Any other level only logs and leaves the previous capacity in place.
			maxGoldCardCapacity = 20000;
		}

		// STADIUM LEVEL 2

		else if (stadiumLevel == 2)
		{
			// SET MAX GOLD CAPACITY HERE
			maxGoldCardCapacity = 40000;

		}

		// STADIUM LEVEL 3
		else if (stadiumLevel == 3)
		{
			// SET MAX GOLD CAPACITY HERE
			maxGoldCardCapacity = 40000;
		}

		else 
		{
			Debug.Log("StadiumLevel is 4... oops");
		}

		//run build zone method
		Invoke("onStadiumReturn", 0.01f);
		
	}


	/// <summary>
	/// Rebuilds every zone from its saved type string by setting the full flag, milestone table,
	/// graphics and panel text, then rechecks vacancy. A type string that matches no branch changes
	/// nothing for that zone, and its full flag keeps its previous value.
	/// </summary>
	public void onStadiumReturn () {



		// Zone B
		if (zoneBType == "empty")
		{
			// An empty zone B only logs, and no earnings are credited.
			Debug.Log("something went wrong!!!");
		}

		else if (zoneBType == "concession1") // concession1 currency is card
		{
			// Example: with an offline time of 100, zoneBStored grows by 100 × 5.55 × 6 = 3330. If
			// the zone B player panel is "full", it grows by a further 100 × playerBValue × 6.
			zoneBValue = 5.55;
			zoneBCap = 5000;
			TimerMasterScript.stopzoneBTimer();
			TimerMasterScript.startzoneBTimer();
			zoneBFull = 1; // bool: 1 = true, zero = false
			

			zoneBStored += zoneBElapsed * zoneBValue * 6;

			PlayerStadiumManager.panelBInfo = "concession";

			

			//add playerBValue values
			if (PlayerStadiumManager.panelBPlayer == "full")
			{
				zoneBStored += (zoneBElapsed * PlayerStadiumManager.playerBValue * 6);
			}

			
			
		}
		



		// Zone 7a
		if (zone7aType == "empty")
		{
			// An empty zone gets flag 0, so toggleBuildZones can offer its bubble, and its empty
			// graphics and panel text are restored.
			zone7aFull =  0;
			ZoneBuildingsScript.Zone7aEmpty();
			PlayerStadiumManager.panel7aInfo = "empty";
			
		}

		else if (zone7aType == "recepTrain1")
		{
			// xpTrain1 uses lvl1ExpMilestone; every other training room uses lvl1RecFgMilestone.
			zone7aMilestones = lvl1RecFgMilestone;
			zone7aFull = 1;
			ZoneBuildingsScript.Zone7aRecep1();
			PlayerStadiumManager.panel7aInfo = "recepTrain1";
		}

		else if (zone7aType == "xpTrain1")
		{
			zone7aMilestones = lvl1ExpMilestone;
			zone7aFull = 1;
			ZoneBuildingsScript.Zone7axp1();
			PlayerStadiumManager.panel7aInfo = "xpTrain1";


		}

		else if (zone7aType == "fgTrain1")
		{
			zone7aMilestones = lvl1RecFgMilestone;
			zone7aFull = 1;
			ZoneBuildingsScript.Zone7afg1();
			PlayerStadiumManager.panel7aInfo = "fgTrain1";
			

		}

		else if (zone7aType == "ptTrain1")
		{
			zone7aMilestones = lvl1RecFgMilestone;
			zone7aFull = 1;
			ZoneBuildingsScript.Zone7apt1();
			PlayerStadiumManager.panel7aInfo = "ptTrain1";
			
		}

		else if(zone7aType == "ryTrain1")
		{
			zone7aMilestones = lvl1RecFgMilestone;
			zone7aFull = 1;
			ZoneBuildingsScript.Zone7ary1();
			PlayerStadiumManager.panel7aInfo = "ryTrain1";
		}




		// ZONE 8a
		if (zone8aType == "empty")
		{
			// Zones 8a, 9a and 10a use the same mapping as zone 7a from type string to graphics
			// call, milestone table and panel text.
			zone8aFull =  0;
			ZoneBuildingsScript.Zone8aEmpty();
			PlayerStadiumManager.panel8aInfo = "empty";
		}

		else if (zone8aType == "recepTrain1")
		{
			zone8aMilestones = lvl1RecFgMilestone;
			zone8aFull =  1;
			ZoneBuildingsScript.Zone8aRecep1();
			PlayerStadiumManager.panel8aInfo = "recepTrain1";
		}

		else if (zone8aType == "xpTrain1")
		{
			zone8aMilestones = lvl1ExpMilestone;
			zone8aFull =  1;
			ZoneBuildingsScript.Zone8axp1();
			PlayerStadiumManager.panel8aInfo = "xpTrain1";
		}

		else if (zone8aType == "fgTrain1")
		{
			zone8aMilestones = lvl1RecFgMilestone;
			zone8aFull =  1;
			ZoneBuildingsScript.Zone8afg1();
			PlayerStadiumManager.panel8aInfo = "fgTrain1";
		}

		else if (zone8aType == "ptTrain1")
		{
			zone8aMilestones = lvl1RecFgMilestone;
			zone8aFull =  1;
			ZoneBuildingsScript.Zone8apt1();
			PlayerStadiumManager.panel8aInfo = "ptTrain1";
		}

		else if (zone8aType == "ryTrain1")
		{
			zone8aMilestones = lvl1RecFgMilestone;
			zone8aFull =  1;
			ZoneBuildingsScript.Zone8ary1();
			PlayerStadiumManager.panel8aInfo = "ryTrain1";
		}




		// ZONE 9a
		if (zone9aType == "empty")
		{
			zone9aFull =  0;
			ZoneBuildingsScript.Zone9aEmpty();
			PlayerStadiumManager.panel9aInfo = "empty";
			
		}

		else if (zone9aType == "recepTrain1")
		{
			zone9aMilestones = lvl1RecFgMilestone;
			zone9aFull =  1;
			ZoneBuildingsScript.Zone9aRecep1();
			PlayerStadiumManager.panel9aInfo = "recepTrain1";
		}

		else if (zone9aType == "xpTrain1")
		{
			zone9aMilestones = lvl1ExpMilestone;
			zone9aFull =  1;
			ZoneBuildingsScript.Zone9axp1();
			PlayerStadiumManager.panel9aInfo = "xpTrain1";
		}

		else if (zone9aType == "fgTrain1")
		{
			zone9aMilestones = lvl1RecFgMilestone;
			zone9aFull =  1;
			ZoneBuildingsScript.Zone9afg1();
			PlayerStadiumManager.panel9aInfo = "fgTrain1";
		}

		else if (zone9aType == "ptTrain1")
		{
			zone9aMilestones = lvl1RecFgMilestone;
			zone9aFull =  1;
			ZoneBuildingsScript.Zone9apt1();
			PlayerStadiumManager.panel9aInfo = "ptTrain1";
		}

		else if (zone9aType == "ryTrain1")
		{
			zone9aMilestones = lvl1RecFgMilestone;
			zone9aFull =  1;
			ZoneBuildingsScript.Zone9ary1();
			PlayerStadiumManager.panel9aInfo = "ryTrain1";
		}




		// ZONE 10a
		if (zone10aType == "empty")
		{
			zone10aFull =  0;
			ZoneBuildingsScript.Zone10aEmpty();
			PlayerStadiumManager.panel10aInfo = "empty";
			
		}

		else if (zone10aType == "recepTrain1")
		{
			zone10aMilestones = lvl1RecFgMilestone;
			zone10aFull =  1;
			ZoneBuildingsScript.Zone10aRecep1();
			PlayerStadiumManager.panel10aInfo = "recepTrain1";
		}

		else if (zone10aType == "xpTrain1")
		{
			zone10aMilestones = lvl1ExpMilestone;
			zone10aFull =  1;
			ZoneBuildingsScript.Zone10axp1();
			PlayerStadiumManager.panel10aInfo = "xpTrain1";
		}

		else if (zone10aType == "fgTrain1")
		{
			zone10aMilestones = lvl1RecFgMilestone;
			zone10aFull =  1;
			ZoneBuildingsScript.Zone10afg1();
			PlayerStadiumManager.panel10aInfo = "fgTrain1";
		}

		else if (zone10aType == "ptTrain1")
		{
			zone10aMilestones = lvl1RecFgMilestone;
			zone10aFull =  1;
			ZoneBuildingsScript.Zone10apt1();
			PlayerStadiumManager.panel10aInfo = "ptTrain1";
		}

		else if (zone10aType == "ryTrain1")
		{
			zone10aMilestones = lvl1RecFgMilestone;
			zone10aFull =  1;
			ZoneBuildingsScript.Zone10ary1();
			PlayerStadiumManager.panel10aInfo = "ryTrain1";
		}


		// Runs after all four flags are set, so the vacancy result reflects the restored rooms.
		checkZoneVacancy();

		

		
	}



/// <summary>
/// Static, so any script can recheck after changing a zone flag. At level 1 it raises allZonesFull
/// once zones 7a to 10a all hold 1. Nothing here lowers the flag at levels 1 to 3, and any other
/// level forces it to 0.
/// </summary>
public static void checkZoneVacancy()
{
	if(stadiumLevel == 1){
	if (	 zone7aFull == 1
	   		&& zone8aFull == 1
	  		&& zone9aFull == 1
	   		&& zone10aFull == 1)
	   		{
			allZonesFull = 1;
			}
	}
	else if (stadiumLevel == 2)
	{

	}
	else if (stadiumLevel == 3)
	{

	}

	else 
	{
		Debug.Log("we need to code a stadium level 4!");
		allZonesFull = 0;
	}

}



		/// <summary>
		/// Started by name, so the popup hides itself 1.5 s after it was shown.
		/// </summary>
		IEnumerator NoCardsUpdate()	{
			yield return new WaitForSeconds(1.5f);
			NoCards.SetActive(false);

			StopCoroutine("NoCardsUpdate");
		}



	public void shopClosed()
	{
		// Hides the popup at once when the shop closes, without waiting for NoCardsUpdate.
		NoCards.SetActive(false);
	}




	// player clicked a selection method START

public void scoreboardItemSelected()
	{

		// The purchase goes ahead when the cost is at most the balance: from 16180 gold, 5000
		// leaves 11180. The charge happens here, unlike for the training rooms, and reaches
		// PlayerPrefs only at the next save.
		if (scoreboardCost <= currentGoldCardQuantity)
		{
			currentGoldCardQuantity -= scoreboardCost;
			testshopscript.test_shopOFF(); //Ensure the shopMenu is off first
			SetItemActiveScript.ScoreboardItemSelected();
		}

		else
		{
			//anim popup no cards
			NoCards.SetActive(true);

			StartCoroutine("NoCardsUpdate");
			
		}
	}



	/// <summary>
	/// Selection step for a training room. It checks gold and vacancy only and charges nothing; it
	/// leaves currentlyOnPurchase set so that a zone build method knows which room and cost to
	/// apply.
	/// </summary>
	public void recepTrainingSelected()
	{

		// With the default 16180 gold, this 17500 cost fails and the NoCards popup is shown
		// instead.
		if (recepTrain1RoomCost <= currentGoldCardQuantity)
		{
				// When every zone is full, the selection stops with a log and no popup.
				if (allZonesFull == 0)
				{
					testshopscript.test_shopOFF(); //Ensure the shopMenu is off first

					// The build and draft buttons stay hidden until a zone bubble completes the
					// build.
					BuildButton.SetActive(false);
					DraftButton.SetActive(false);
					currentlyOnPurchase = "recepTrain1"; //keeps track of what the player has selected
					// The bubbles appear 0.01 s later, only over zones whose flag is 0.
					Invoke("toggleBuildZones", 0.01f);
					
				}

				else if (allZonesFull == 1)
				{
					Debug.Log("all your zones are full");
				}
		}

		else
		{
			NoCards.SetActive(true);

			StartCoroutine("NoCardsUpdate");

		}
		
	}


	/// <summary>
	/// Same flow as recepTrainingSelected with the 10000 xpTrain1 cost, which the default 16180
	/// gold covers.
	/// </summary>
	public void xpTrainingSelected()
	{

		if (xpTrain1RoomCost <= currentGoldCardQuantity)
		{

			if (allZonesFull == 0)
				{
					testshopscript.test_shopOFF(); //Ensure the shopMenu is off first

					BuildButton.SetActive(false);
					DraftButton.SetActive(false);
					currentlyOnPurchase = "xpTrain1";
					Invoke("toggleBuildZones", 0.01f);
				}

				else if (allZonesFull == 1)
				{
					Debug.Log("all your zones are full");
				}
		}

		else
		{
			NoCards.SetActive(true);

			StartCoroutine("NoCardsUpdate");

		}
		
	}


	/// <summary>
	/// Same flow with the 10000 fgTrain1 cost.
	/// </summary>
	public void fgTrainingSelected()
	{

		if (fgTrain1RoomCost <= currentGoldCardQuantity)
		{

			if (allZonesFull == 0)
				{
					testshopscript.test_shopOFF(); //Ensure the shopMenu is off first

					BuildButton.SetActive(false);
					DraftButton.SetActive(false);
					currentlyOnPurchase = "fgTrain1";
					Invoke("toggleBuildZones", 0.01f);
				}

				else if (allZonesFull == 1)
				{
					Debug.Log("all your zones are full");
				}
		}

		else
		{
			NoCards.SetActive(true);

			StartCoroutine("NoCardsUpdate");

		}
		
	}


	/// <summary>
	/// Same flow with the 20000 ptTrain1 cost, which is above the default balance.
	/// </summary>
	public void ptTrainingSelected()
	{

		if (passTouchTrain1RoomCost <= currentGoldCardQuantity)
		{

			if (allZonesFull == 0)
				{
					testshopscript.test_shopOFF(); //Ensure the shopMenu is off first

					BuildButton.SetActive(false);
					DraftButton.SetActive(false);
					currentlyOnPurchase = "ptTrain1";
					Invoke("toggleBuildZones", 0.01f);
				}

				else if (allZonesFull == 1)
				{
					Debug.Log("all your zones are full");
				}
		}

		else
		{
			NoCards.SetActive(true);

			StartCoroutine("NoCardsUpdate");

		}
		
	}


	/// <summary>
	/// Same flow with the 17500 ryTrain1 cost.
	/// </summary>
	public void ryTrainingSelected()
	{

		if (rushYardTrain1RoomCost <= currentGoldCardQuantity)
		{

			if (allZonesFull == 0)
				{
					testshopscript.test_shopOFF(); //Ensure the shopMenu is off first

					BuildButton.SetActive(false);
					DraftButton.SetActive(false);
					currentlyOnPurchase = "ryTrain1";
					Invoke("toggleBuildZones", 0.01f);
				}

				else if (allZonesFull == 1)
				{
					Debug.Log("all your zones are full");
				}
		}

		else
		{
			NoCards.SetActive(true);

			StartCoroutine("NoCardsUpdate");

		}
		
	}
		// player clicked a selection method END


	// player clicked the build button in a zone START
public void zone7aBuildButton()
{
	// A bubble tapped after its selection was built (they stay up 0.3 s) builds nothing.
	if (currentlyOnPurchase == "none") return;

	// char room selection
	zone7aType = currentlyOnPurchase;
	// The zone is marked full before the charge, so the vacancy check at the end counts it.
	zone7aFull = 1;

	BuildButton.SetActive(true);
	DraftButton.SetActive(true);

			// Exactly one of these branches matches the stored selection. Its cost was compared
			// with the balance at selection and is subtracted here; for example, xpTrain1 bought
			// from the default 16180 gold leaves 6180.
			if (zone7aType == "xpTrain1")
		{
			currentGoldCardQuantity -= xpTrain1RoomCost;
			ZoneBuildingsScript.Zone7axp1(); // control the graphics updating here
			zone7aMilestones = lvl1ExpMilestone;
			PlayerStadiumManager.panel7aInfo = "xpTrain1";
		}

		if (zone7aType == "recepTrain1")
		{
			currentGoldCardQuantity -= recepTrain1RoomCost;
			ZoneBuildingsScript.Zone7aRecep1(); // control the graphics updating here
			zone7aMilestones = lvl1RecFgMilestone;
			PlayerStadiumManager.panel7aInfo = "recepTrain1";
		}

		if (zone7aType == "fgTrain1")
		{
			currentGoldCardQuantity -= fgTrain1RoomCost;
			ZoneBuildingsScript.Zone7afg1(); // control the graphics updating here
			zone7aMilestones = lvl1RecFgMilestone;
			PlayerStadiumManager.panel7aInfo = "fgTrain1";
		}

		if (zone7aType == "ptTrain1")
		{
			currentGoldCardQuantity -= passTouchTrain1RoomCost;
			ZoneBuildingsScript.Zone7apt1(); // control the graphics updating here
			zone7aMilestones = lvl1RecFgMilestone;
			PlayerStadiumManager.panel7aInfo = "ptTrain1";
		}

		if (zone7aType == "ryTrain1")
		{
			currentGoldCardQuantity -= rushYardTrain1RoomCost;
			ZoneBuildingsScript.Zone7ary1(); // control the graphics updating here
			zone7aMilestones = lvl1RecFgMilestone;
			PlayerStadiumManager.panel7aInfo = "ryTrain1";
		}


		// Only the currency is written here. The new zone type reaches PlayerPrefs at the next
		// saveZoneManagerPrefs, on pause, focus loss or quit.
		PlayerPrefs.SetInt("currentGoldCardPrefs", currentGoldCardQuantity);
		PlayerPrefs.SetInt("currentDiamondCardPrefs", currentDiamondCardQuantity);
		PlayerPrefs.Save();
		BackupProfileData.backup(null);
	// The selection is spent and the vacancy rechecked; the bubbles are hidden 0.3 s after a build.
	currentlyOnPurchase = "none";
	checkZoneVacancy();
	Invoke("toggleOffBuildZones", 0.3f);
	
}
	


/// <summary>
/// Same flow as zone7aBuildButton for zone 8a: place the selected room, charge for it, save the
/// currency, clear the selection and hide the bubbles.
/// </summary>
public void zone8aBuildButton()
{
	if (currentlyOnPurchase == "none") return;

	// char room selection
	zone8aType = currentlyOnPurchase;
	zone8aFull = 1;

	BuildButton.SetActive(true);
	DraftButton.SetActive(true);

			if (zone8aType == "xpTrain1")
		{
			currentGoldCardQuantity -= xpTrain1RoomCost;
			ZoneBuildingsScript.Zone8axp1(); // control the graphics updating here
			zone8aMilestones = lvl1ExpMilestone;
			PlayerStadiumManager.panel8aInfo = "xpTrain1";
		}

		if (zone8aType == "recepTrain1")
		{
			currentGoldCardQuantity -= recepTrain1RoomCost;
			ZoneBuildingsScript.Zone8aRecep1(); // control the graphics updating here
			zone8aMilestones = lvl1RecFgMilestone;
			PlayerStadiumManager.panel8aInfo = "recepTrain1";
		}

		if (zone8aType == "fgTrain1")
		{
			currentGoldCardQuantity -= fgTrain1RoomCost;
			ZoneBuildingsScript.Zone8afg1(); // control the graphics updating here
			zone8aMilestones = lvl1RecFgMilestone;
			PlayerStadiumManager.panel8aInfo = "fgTrain1";
		}

		if (zone8aType == "ptTrain1")
		{
			currentGoldCardQuantity -= passTouchTrain1RoomCost;
			ZoneBuildingsScript.Zone8apt1(); // control the graphics updating here
			zone8aMilestones = lvl1RecFgMilestone;
			PlayerStadiumManager.panel8aInfo = "ptTrain1";
		}

		if (zone8aType == "ryTrain1")
		{
			currentGoldCardQuantity -= rushYardTrain1RoomCost;
			ZoneBuildingsScript.Zone8ary1(); // control the graphics updating here
			zone8aMilestones = lvl1RecFgMilestone;
			PlayerStadiumManager.panel8aInfo = "ryTrain1";
		}


		PlayerPrefs.SetInt("currentGoldCardPrefs", currentGoldCardQuantity);
		PlayerPrefs.SetInt("currentDiamondCardPrefs", currentDiamondCardQuantity);
		PlayerPrefs.Save();
		BackupProfileData.backup(null);
	currentlyOnPurchase = "none";
	checkZoneVacancy();
	Invoke("toggleOffBuildZones", 0.3f);
	
}




/// <summary>
/// Zone 9a copy of the same build flow.
/// </summary>
public void zone9aBuildButton()
{
	if (currentlyOnPurchase == "none") return;

	// char room selection
	zone9aType = currentlyOnPurchase;
	zone9aFull = 1;

	BuildButton.SetActive(true);
	DraftButton.SetActive(true);

			if (zone9aType == "xpTrain1")
		{
			currentGoldCardQuantity -= xpTrain1RoomCost;
			ZoneBuildingsScript.Zone9axp1(); // control the graphics updating here
			zone9aMilestones = lvl1ExpMilestone;
			PlayerStadiumManager.panel9aInfo = "xpTrain1";
		}

		if (zone9aType == "recepTrain1")
		{
			currentGoldCardQuantity -= recepTrain1RoomCost;
			ZoneBuildingsScript.Zone9aRecep1(); // control the graphics updating here
			zone9aMilestones = lvl1RecFgMilestone;
			PlayerStadiumManager.panel9aInfo = "recepTrain1";
		}

		if (zone9aType == "fgTrain1")
		{
			currentGoldCardQuantity -= fgTrain1RoomCost;
			ZoneBuildingsScript.Zone9afg1(); // control the graphics updating here
			zone9aMilestones = lvl1RecFgMilestone;
			PlayerStadiumManager.panel9aInfo = "fgTrain1";
		}

		if (zone9aType == "ptTrain1")
		{
			currentGoldCardQuantity -= passTouchTrain1RoomCost;
			ZoneBuildingsScript.Zone9apt1(); // control the graphics updating here
			zone9aMilestones = lvl1RecFgMilestone;
			PlayerStadiumManager.panel9aInfo = "ptTrain1";
		}

		if (zone9aType == "ryTrain1")
		{
			currentGoldCardQuantity -= rushYardTrain1RoomCost;
			ZoneBuildingsScript.Zone9ary1(); // control the graphics updating here
			zone9aMilestones = lvl1RecFgMilestone;
			PlayerStadiumManager.panel9aInfo = "ryTrain1";
		}


		PlayerPrefs.SetInt("currentGoldCardPrefs", currentGoldCardQuantity);
		PlayerPrefs.SetInt("currentDiamondCardPrefs", currentDiamondCardQuantity);
		PlayerPrefs.Save();
		BackupProfileData.backup(null);
	currentlyOnPurchase = "none";
	checkZoneVacancy();
	Invoke("toggleOffBuildZones", 0.3f);
	
}




/// <summary>
/// Zone 10a copy of the same build flow.
/// </summary>
public void zone10aBuildButton()
{
	if (currentlyOnPurchase == "none") return;

	// char room selection
	zone10aType = currentlyOnPurchase;
	zone10aFull = 1;

	BuildButton.SetActive(true);
	DraftButton.SetActive(true);

			if (zone10aType == "xpTrain1")
		{
			currentGoldCardQuantity -= xpTrain1RoomCost;
			ZoneBuildingsScript.Zone10axp1(); // control the graphics updating here
			zone10aMilestones = lvl1ExpMilestone;
			PlayerStadiumManager.panel10aInfo = "xpTrain1";
		}

		if (zone10aType == "recepTrain1")
		{
			currentGoldCardQuantity -= recepTrain1RoomCost;
			ZoneBuildingsScript.Zone10aRecep1(); // control the graphics updating here
			zone10aMilestones = lvl1RecFgMilestone;
			PlayerStadiumManager.panel10aInfo = "recepTrain1";
		}

		if (zone10aType == "fgTrain1")
		{
			currentGoldCardQuantity -= fgTrain1RoomCost;
			ZoneBuildingsScript.Zone10afg1(); // control the graphics updating here
			zone10aMilestones = lvl1RecFgMilestone;
			PlayerStadiumManager.panel10aInfo = "fgTrain1";
		}

		if (zone10aType == "ptTrain1")
		{
			currentGoldCardQuantity -= passTouchTrain1RoomCost;
			ZoneBuildingsScript.Zone10apt1(); // control the graphics updating here
			zone10aMilestones = lvl1RecFgMilestone;
			PlayerStadiumManager.panel10aInfo = "ptTrain1";
		}

		if (zone10aType == "ryTrain1")
		{
			currentGoldCardQuantity -= rushYardTrain1RoomCost;
			ZoneBuildingsScript.Zone10ary1(); // control the graphics updating here
			zone10aMilestones = lvl1RecFgMilestone;
			PlayerStadiumManager.panel10aInfo = "ryTrain1";
		}


		PlayerPrefs.SetInt("currentGoldCardPrefs", currentGoldCardQuantity);
		PlayerPrefs.SetInt("currentDiamondCardPrefs", currentDiamondCardQuantity);
		PlayerPrefs.Save();
		BackupProfileData.backup(null);
	currentlyOnPurchase = "none";
	checkZoneVacancy();
	Invoke("toggleOffBuildZones", 0.3f);
}

	// player clicked the build button in a zone END



	// BUILD ZONE BUBBLES toggle: a bubble only over a zone with no room
	public void toggleBuildZones()
	{

		// Levels 1 to 3 all use the same four zones; any other level only logs and leaves the
		// bubbles as they are.
		if(stadiumLevel == 1)
		{
			Zone7aBuild.SetActive(zone7aFull == 0);
			Zone8aBuild.SetActive(zone8aFull == 0);
			Zone9aBuild.SetActive(zone9aFull == 0);
			Zone10aBuild.SetActive(zone10aFull == 0);
		}

		else if (stadiumLevel == 2)
		{
			Zone7aBuild.SetActive(zone7aFull == 0);
			Zone8aBuild.SetActive(zone8aFull == 0);
			Zone9aBuild.SetActive(zone9aFull == 0);
			Zone10aBuild.SetActive(zone10aFull == 0);
		}

		else if (stadiumLevel == 3)
		{
			Zone7aBuild.SetActive(zone7aFull == 0);
			Zone8aBuild.SetActive(zone8aFull == 0);
			Zone9aBuild.SetActive(zone9aFull == 0);
			Zone10aBuild.SetActive(zone10aFull == 0);
		}

		else 
		{
			Debug.Log("StadiumLevel is 4... oops");
		}

		
	}


	/// <summary>
	/// Hides all four bubbles whatever their flags; called from Start and 0.3 s after each build.
	/// </summary>
	public void toggleOffBuildZones()
	{
		Zone7aBuild.SetActive(false);
		Zone8aBuild.SetActive(false);
		Zone9aBuild.SetActive(false);
		Zone10aBuild.SetActive(false);
	}



	// SAVE AND QUIT
	private void saveZoneManagerPrefs()
	{
		// These keys must match the ones read in Start, or the next load falls back to the
		// defaults.
		PlayerPrefs.SetInt("currentGoldCardPrefs", currentGoldCardQuantity);
		PlayerPrefs.SetInt("currentDiamondCardPrefs", currentDiamondCardQuantity);
		
		PlayerPrefs.SetString("zone7aTypePrefs", zone7aType);
		PlayerPrefs.SetString("zone8aTypePrefs", zone8aType);
		PlayerPrefs.SetString("zone9aTypePrefs", zone9aType);
		PlayerPrefs.SetString("zone10aTypePrefs", zone10aType);

		PlayerPrefs.SetString("zoneBTypePrefs", zoneBType);

		// Narrowed to float because PlayerPrefs stores floats, so large totals lose precision.
		PlayerPrefs.SetFloat("zoneBStoredPrefs", (float)zoneBStored);


		PlayerPrefs.Save();
	}


	// SAVE FOR NORMAL APP QUIT FROM MAIN MENU
	void OnApplicationQuit () {

		saveZoneManagerPrefs();

		
		
	}

	/// <summary>
	/// Pausing saves. Resuming re-runs Start by name 0.1 s later, which reloads the prefs just
	/// saved and runs the zone restore again with the current offline time.
	/// </summary>
	void OnApplicationPause(bool pauseStatus) {
		paused = pauseStatus;
		if(paused)
		{
			saveZoneManagerPrefs();
		}

		else if(!paused)
		{
			
			Invoke("Start", 0.1f);
			// start all time counters again

		}
	}


	void OnApplicationFocus(bool hasFocus)
	{
		
		focused = hasFocus;
		// Gaining focus re-runs Start by name after 0.05 s; losing focus saves, the same as a
		// pause.
		if (focused)
		{
			// start timers
			Invoke("Start", 0.05f);
			

		}
		
		else if (!focused)
		{
			// stop timers
			saveZoneManagerPrefs();
			
		}
	}


}

/// <summary>
/// Turns taps on the four zone zoom buttons into camera calls, using per-button counters that a
/// one-second loop clears.
/// </summary>
public class ZoomManager : MonoBehaviour {


	/// <summary>
	/// Its methods are called by name through Invoke, so zoom7aZone, zoom8aZone, zoom9aZone,
	/// zoom10aZone and zoomCancel must exist on it under exactly those names.
	/// </summary>
	public PanCamera MasterCameraScript;

	public GameObject ZoomButton7a;
	public GameObject ZoomButton8a;
	public GameObject ZoomButton9a;
	public GameObject ZoomButton10a;

	public GameObject testInfoPopup;

	/// <summary>
	/// Tap counters. A value of 2 means that zone is zoomed in, and each counter returns to 0 after
	/// a cancel or a reset.
	/// </summary>
	int button7aCount;
	int button8aCount;
	int button9aCount;
	int button10aCount;


	void Start () {

		StartCoroutine("countReset");
		
	}

	
	/// <summary>
	/// Every second, any counter at 0 or 1 is cleared, so a lone tap is forgotten unless the next
	/// one comes before the reset. A counter at 2 survives, so the zone stays zoomed until a third
	/// tap. Example: a tap followed 0.4 s later by another, with no reset between them, zooms in; a
	/// tap followed by a wait of over a second puts the counter back to 0, and the next tap counts
	/// as the first.
	/// </summary>
	IEnumerator countReset()
	{
		yield return new WaitForSeconds(1f);

		while (true)
		{
			if (button7aCount <=1)
			{
				button7aCount = 0;
			}

			if (button8aCount <=1)
			{
				button8aCount = 0;
			}
			if (button9aCount <=1)
			{
				button9aCount = 0;
			}
			if (button10aCount <=1)
			{
				button10aCount = 0;
			}
			yield return new WaitForSeconds(1f);
		}
	}


	/// <summary>
	/// The first tap only arms the counter. The second tap zooms into zone 7a, and the third
	/// cancels the zoom and restarts the count.
	/// </summary>
	public void Zoom7aPressed()
	{

		button7aCount++;

		switch(button7aCount)
		{
			case 2:
				MasterCameraScript.Invoke("zoom7aZone", .001f);
				break;

			case 3:
				MasterCameraScript.Invoke("zoomCancel", .001f);
				button7aCount = 0;
				break;

			default:
				break;
		}
	}




	/// <summary>
	/// Same tap logic for zone 8a.
	/// </summary>
	public void Zoom8aPressed()
	{

		button8aCount++;

		switch(button8aCount)
		{
			case 2:
				MasterCameraScript.Invoke("zoom8aZone", .001f);
				break;

			case 3:
				MasterCameraScript.Invoke("zoomCancel", .001f);
				button8aCount = 0;
				break;

			default:
				break;
		}
	}




	/// <summary>
	/// Same tap logic for zone 9a.
	/// </summary>
	public void Zoom9aPressed()
	{

		button9aCount++;

		switch(button9aCount)
		{
			case 2:
				MasterCameraScript.Invoke("zoom9aZone", .001f);
				break;

			case 3:
				MasterCameraScript.Invoke("zoomCancel", .001f);
				button9aCount = 0;
				break;

			default:
				break;
		}
	}





	/// <summary>
	/// Same tap logic for zone 10a.
	/// </summary>
	public void Zoom10aPressed()
	{

		button10aCount++;

		switch(button10aCount)
		{
			case 2:
				MasterCameraScript.Invoke("zoom10aZone", .001f);
				break;

			case 3:
				MasterCameraScript.Invoke("zoomCancel", .001f);
				button10aCount = 0;
				break;

			default:
				break;
		}
	}

}
