/*
 * Keeps five players' training stats for reception, extra point, field goal, passing touchdown and
 * rushing yard drills, and turns each player's time in a training zone into a stat through
 * stepwise lookup tables. Start builds the per-room tables, loads stats and zone timers from
 * PlayerPrefs, and then launches five looping coroutines, one per player. Every half second each
 * coroutine does four things: it reads its player's location and the zone's info string from
 * PlayerStadiumManager, credits any pending zone energy to playerTapEnergy, recomputes the
 * matching stat from that player's own zone timer, and sets a display index. Everything is saved
 * on quit, pause and focus loss. Start is invoked again on resume, so the loops restart with
 * freshly loaded values.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TrainingManager : MonoBehaviour {
	public PlayerStadiumManager PlayerStadiumScript;
	public TimerMaster TimerMasterScript;
	public ZoneManager ZoneManagerScript;

	//---------- PAUSE ---------------------------------------
	bool paused = false;

	//---------- FOCUS ---------------------------------------
	bool focused = false; 

	//--------- ZONE BONUS PANEL TIME VARIABLES ---------------------------------------
	public static float zone7aTime;
	public static float zone8aTime;
	public static float zone9aTime;
	public static float zone10aTime;

	/// <summary>
	/// Instance copies of the unsuffixed zone times as last read from PlayerPrefs. Start fills them
	/// and immediately copies them into the statics, and saving writes from the statics, so these
	/// copies can lag behind the live values.
	/// </summary>
	public float zone7aTimePrefs;
	public float zone8aTimePrefs;
	public float zone9aTimePrefs;
	public float zone10aTimePrefs;

	/// <summary>
	/// Per-player zone timers. The trailing digit is the player number, so valueUpdateN reads only
	/// zone7aTimeN to zone10aTimeN. They are the time inputs to the ValueFloor lookups and are
	/// compared against row 0 of the matrices. This class only loads, saves and reads them; it
	/// never advances them.
	/// </summary>
	public static float zone7aTime1;
	public static float zone8aTime1;
	public static float zone9aTime1;
	public static float zone10aTime1;

	public float zone7aTime1Prefs;
	public float zone8aTime1Prefs;
	public float zone9aTime1Prefs;
	public float zone10aTime1Prefs;

	public static float zone7aTime2;
	public static float zone8aTime2;
	public static float zone9aTime2;
	public static float zone10aTime2;

	public float zone7aTime2Prefs;
	public float zone8aTime2Prefs;
	public float zone9aTime2Prefs;
	public float zone10aTime2Prefs;

	public static float zone7aTime3;
	public static float zone8aTime3;
	public static float zone9aTime3;
	public static float zone10aTime3;

	public float zone7aTime3Prefs;
	public float zone8aTime3Prefs;
	public float zone9aTime3Prefs;
	public float zone10aTime3Prefs;

	public static float zone7aTime4;
	public static float zone8aTime4;
	public static float zone9aTime4;
	public static float zone10aTime4;

	public float zone7aTime4Prefs;
	public float zone8aTime4Prefs;
	public float zone9aTime4Prefs;
	public float zone10aTime4Prefs;

	public static float zone7aTime5;
	public static float zone8aTime5;
	public static float zone9aTime5;
	public static float zone10aTime5;

	public float zone7aTime5Prefs;
	public float zone8aTime5Prefs;
	public float zone9aTime5Prefs;
	public float zone10aTime5Prefs;

	//--------------- ZONE ENERGY TRIGGER VARIABLE ------------------------------------------
	public static float zone7aEnergyTime;
	/// <summary>
	/// Pending energy time per zone, shared by all five players. Whichever coroutine finds its
	/// player on that zone converts the whole amount to energy and resets it to 0. If two players'
	/// locations name the same zone, the one whose pass runs first takes all of it.
	/// </summary>
	public static float zone8aEnergyTime;
	public static float zone9aEnergyTime;
	public static float zone10aEnergyTime;
	public static float zoneBEnergyTime;

	public static float panelPlayerEnergyTime;

	//------------ PLAYER RECEPTION TRAIN VALUE VARIABLES -----------------------
	public static double player1RecepValue;
	public static double player2RecepValue;
	public static double player3RecepValue;
	public static double player4RecepValue;
	public static double player5RecepValue;

	/// <summary>
	/// Float staging for PlayerPrefs.GetFloat. Start copies each one into the matching double stat,
	/// and widening a float to double loses nothing.
	/// </summary>
	float player1RecepValuePrefs;
	float player2RecepValuePrefs;
	float player3RecepValuePrefs;
	float player4RecepValuePrefs;
	float player5RecepValuePrefs;

	/// <summary>
	/// Extra point stat per player, taken from row 1 of extraPointMatrix. A missing key loads as 0,
	/// the first entry of that row in every room.
	/// </summary>
	public static double player1xpValue;
	public static double player2xpValue;
	public static double player3xpValue;
	public static double player4xpValue;
	public static double player5xpValue;

	/// <summary>
	/// Row 2 of extraPointMatrix, written together with the xp value. It has no PlayerPrefs key, so
	/// after a restart it stays at the static default 0 until that player is on an xpTrain1 panel
	/// and the coroutine recomputes it.
	/// </summary>
	public static double player1mxpValue;
	public static double player2mxpValue;
	public static double player3mxpValue;
	public static double player4mxpValue;
	public static double player5mxpValue;

	float player1xpValuePrefs;
	float player2xpValuePrefs;
	float player3xpValuePrefs;
	float player4xpValuePrefs;
	float player5xpValuePrefs;

	/// <summary>
	/// Field goal stat per player. The load default of 0 equals column 0 of every fieldGoalMatrix
	/// room.
	/// </summary>
	public static double player1fgValue;
	public static double player2fgValue;
	public static double player3fgValue;
	public static double player4fgValue;
	public static double player5fgValue;

	float player1fgValuePrefs;
	float player2fgValuePrefs;
	float player3fgValuePrefs;
	float player4fgValuePrefs;
	float player5fgValuePrefs;

	/// <summary>
	/// Passing touchdown stat per player. Its table starts at 4 rather than 0, which is why 4 is
	/// also the load default used when no key exists.
	/// </summary>
	public static double player1ptValue;
	public static double player2ptValue;
	public static double player3ptValue;
	public static double player4ptValue;
	public static double player5ptValue;

	float player1ptValuePrefs;
	float player2ptValuePrefs;
	float player3ptValuePrefs;
	float player4ptValuePrefs;
	float player5ptValuePrefs;

	/// <summary>
	/// Rushing yard stat per player. Column 0 of each rushingYardMatrix room is 0.005, matching the
	/// load default.
	/// </summary>
	public static double player1ryValue;
	public static double player2ryValue;
	public static double player3ryValue;
	public static double player4ryValue;
	public static double player5ryValue;

	float player1ryValuePrefs;
	float player2ryValuePrefs;
	float player3ryValuePrefs;
	float player4ryValuePrefs;
	float player5ryValuePrefs;

	//---------------- DISPLAY INDEX VARIABLES -------------------------------------
	public static int player1DisplayIndx;
	/// <summary>
	/// Display codes for all five players, set only by the coroutines. A code is built from four
	/// digits: training type (1 reception, 2 extra point, 3 field goal, 4 passing touchdown, 5
	/// rushing yard), room level, zone (1 to 4 for 7a to 10a), and a final 1. For example,
	/// recepTrain2 on panel 9a gives 1231. The balcony location sets 91012, and the tray sets 0.
	/// </summary>
	public static int player2DisplayIndx;
	public static int player3DisplayIndx;
	public static int player4DisplayIndx;
	public static int player5DisplayIndx;

	//---------------- TRAINING STAT MATRICES -------------------------------------
	static double[,,] receptionMatrix;
	/// <summary>
	/// Lookup tables indexed as [roomLevel - 1, row, column], with three rooms of six columns each.
	/// Row 0 holds ascending time thresholds starting at 0, and row 1 holds the stat reached at
	/// each threshold. Only extraPointMatrix has a row 2, which holds the mxp value. The lookups
	/// rely on rows 0 and 1 rising from left to right, because they stop at the first column that
	/// exceeds the input. The tables are static, rebuilt each time Start runs, and null until the
	/// first Start.
	/// </summary>
	static double[,,] extraPointMatrix;
	static double[,,] fieldGoalMatrix;
	static double[,,] passingTouchMatrix;
	static double[,,] rushingYardMatrix;

	//----------------------------------------------------------------------------------
	// Universal
	//----------------------------------------------------------------------------------

	void Start(){
		// Start also runs again through Invoke after a resume, so the five loops are stopped by
		// name first. Without this, each resume would add another copy of every valueUpdate loop,
		// and energy and stats would be processed several times per half second. Stopping by
		// string reaches only loops that were started by string, which is how the loops below are
		// started.
		StopCoroutine("valueUpdate1"); StopCoroutine("valueUpdate2"); StopCoroutine("valueUpdate3"); StopCoroutine("valueUpdate4"); StopCoroutine("valueUpdate5");

		//--------- Create Reception Training Stat Matrices for each Room -----------------------------------
		//[0 timematrix][1 time][2 recepvalue] 		
		receptionMatrix = new double[,,]{
			{
				{0,20,60,120,240,480}, //time matrix
				{0, 0.1, 0.2, 0.3, 0.4, 0.5}  //stat matrix
			},

			{
				{0,30,90,180,300,600}, //time matrix
				{0, 0.15, 0.3, 0.5, 0.75, 1}  //stat matrix
			},

			{
				{0,75,120,240,480,960}, //time matrix
				{0, 0.25, 0.5, 0.75, 1, 1.5}  //stat matrix
			}
		};

		//--------- Create Extra Point Training Stat Matrices for each Room -----------------------------------
		//[0 timematrix][1 time][2 recepvalue]
		extraPointMatrix = new double[,,]{
			{
				{0,5,15,30,60,120}, //time matrix
				{0, 0.1, 0.2, 0.3, 0.4, 0.5}, //stat matrix
				{0, -0.5, -0.5, -0.5, -0.5, -0.5} //mxp stat matrix
			},

			{
				{0,7.5,22.5,45,75,150}, //time matrix
				{0, 0.15, 0.3, 0.5, 0.75, 1}, //stat matrix
				{-1, -1, -1, -1, -1, -1} //mxp stat matrix
			},

			{
				{0,15,30,60,120,240}, //time matrix
				{0, 0.25, 0.5, 0.75, 1, 1.5}, //stat matrix
				{-1.5, -1.5, -1.5, -1.5, -1.5, -1.5} //mxp stat matrix
			}
		};

		//--------- Create Field Goal Training Stat Matrices for each Room -----------------------------------
		//[0 timematrix][1 time][2 recepvalue] 		
		fieldGoalMatrix = new double[,,]{
			{
				{0,20,60,120,240,480}, //time matrix
				{0, 0.1, 0.2, 0.3, 0.4, 0.5}  //stat matrix
			},

			{
				{0,30,90,180,300,600}, //time matrix
				{0, 0.125, 0.25, 0.375, 0.5, 0.75}  //stat matrix
			},

			{
				{0,75,120,240,480,960}, //time matrix
				{0, 0.2, 0.45, 0.7, 1, 1.25}  //stat matrix
			}
		};

		//--------- Create Passing Touchdown Training Stat Matrices for each Room -----------------------------------
		//[0 timematrix][1 time][2 recepvalue] 		
		passingTouchMatrix = new double[,,]{
			{
				{0,20,60,120,240,480}, //time matrix
				{4, 4.1, 4.2, 4.3, 4.4, 4.5}  //stat matrix
			},

			{
				{0,30,90,180,300,600}, //time matrix
				{4, 4.15, 4.3, 4.5, 4.75, 5}  //stat matrix
			},

			{
				{0,75,120,240,480,960}, //time matrix
				{4, 4.25, 4.5, 5, 5.5, 6}  //stat matrix
			}
		};

		//--------- Create Rushing Yard Training Stat Matrices for each Room -----------------------------------
		//[0 timematrix][1 time][2 recepvalue] 		
		rushingYardMatrix = new double[,,]{
			{
				{0,20,60,120,240,480}, //time matrix
				{.005, .01, .02, .03, .04, .05}  //stat matrix
			},

			{
				{0,30,90,180,300,600}, //time matrix
				{.005, .015, .03, .05, .075, .1}  //stat matrix
			},

			{
				{0,75,120,240,480,960}, //time matrix
				{.005, .02, .05, .08, .11, .15}  //stat matrix
			}
		};

		//-------- LOAD PLAYER TRAINING VALUES -------------------------------------------------------------------
		// Reception value
		player1RecepValuePrefs = PlayerPrefs.GetFloat("player1RecepValuePrefs", 0); player1RecepValue = player1RecepValuePrefs;
		// Stats load before the loops start. A loaded stat stands until a coroutine finds the
		// player on a matching panel and overwrites it from the timer. A key that was never saved
		// yields 0, the column 0 stat of the reception table.
		player2RecepValuePrefs = PlayerPrefs.GetFloat("player2RecepValuePrefs", 0); player2RecepValue = player2RecepValuePrefs;
		player3RecepValuePrefs = PlayerPrefs.GetFloat("player3RecepValuePrefs", 0); player3RecepValue = player3RecepValuePrefs;
		player4RecepValuePrefs = PlayerPrefs.GetFloat("player4RecepValuePrefs", 0); player4RecepValue = player4RecepValuePrefs;
		player5RecepValuePrefs = PlayerPrefs.GetFloat("player5RecepValuePrefs", 0); player5RecepValue = player5RecepValuePrefs;

		// XP Value
		player1xpValuePrefs = PlayerPrefs.GetFloat("player1xpValuePrefs", 0); player1xpValue = player1xpValuePrefs;
		player2xpValuePrefs = PlayerPrefs.GetFloat("player2xpValuePrefs", 0); player2xpValue = player2xpValuePrefs;
		player3xpValuePrefs = PlayerPrefs.GetFloat("player3xpValuePrefs", 0); player3xpValue = player3xpValuePrefs;
		player4xpValuePrefs = PlayerPrefs.GetFloat("player4xpValuePrefs", 0); player4xpValue = player4xpValuePrefs;
		player5xpValuePrefs = PlayerPrefs.GetFloat("player5xpValuePrefs", 0); player5xpValue = player5xpValuePrefs;

		// Field Goal Value
		player1fgValuePrefs = PlayerPrefs.GetFloat("player1fgValuePrefs", 0); player1fgValue = player1fgValuePrefs;
		player2fgValuePrefs = PlayerPrefs.GetFloat("player2fgValuePrefs", 0); player2fgValue = player2fgValuePrefs;
		player3fgValuePrefs = PlayerPrefs.GetFloat("player3fgValuePrefs", 0); player3fgValue = player3fgValuePrefs;
		player4fgValuePrefs = PlayerPrefs.GetFloat("player4fgValuePrefs", 0); player4fgValue = player4fgValuePrefs;
		player5fgValuePrefs = PlayerPrefs.GetFloat("player5fgValuePrefs", 0); player5fgValue = player5fgValuePrefs;

		// Passing Touchdown Value
		player1ptValuePrefs = PlayerPrefs.GetFloat("player1ptValuePrefs", 4); player1ptValue = player1ptValuePrefs;
		// The default of 4 equals column 0 of every passingTouchMatrix room, so an unsaved player
		// reads the same as one with zero training time.
		player2ptValuePrefs = PlayerPrefs.GetFloat("player2ptValuePrefs", 4); player2ptValue = player2ptValuePrefs;
		player3ptValuePrefs = PlayerPrefs.GetFloat("player3ptValuePrefs", 4); player3ptValue = player3ptValuePrefs;
		player4ptValuePrefs = PlayerPrefs.GetFloat("player4ptValuePrefs", 4); player4ptValue = player4ptValuePrefs;
		player5ptValuePrefs = PlayerPrefs.GetFloat("player5ptValuePrefs", 4); player5ptValue = player5ptValuePrefs;

		// Rushing Yard Value
		player1ryValuePrefs = PlayerPrefs.GetFloat("player1ryValuePrefs", 0.005f); player1ryValue = player1ryValuePrefs;
		// The default of 0.005f equals column 0 of every rushingYardMatrix room. As a float
		// widened to double it differs slightly from the table's 0.005.
		player2ryValuePrefs = PlayerPrefs.GetFloat("player2ryValuePrefs", 0.005f); player2ryValue = player2ryValuePrefs;
		player3ryValuePrefs = PlayerPrefs.GetFloat("player3ryValuePrefs", 0.005f); player3ryValue = player3ryValuePrefs;
		player4ryValuePrefs = PlayerPrefs.GetFloat("player4ryValuePrefs", 0.005f); player4ryValue = player4ryValuePrefs;
		player5ryValuePrefs = PlayerPrefs.GetFloat("player5ryValuePrefs", 0.005f); player5ryValue = player5ryValuePrefs;

		//----------- LOAD TIME PREFS --------------------------------
		zone7aTime1Prefs = PlayerPrefs.GetFloat("zone7aTime1Prefs", 0); zone7aTime1= zone7aTime1Prefs;
		// Per-player timers are restored before StartCoroutine, so the first pass of each loop
		// already works from saved times rather than zeros.
		zone8aTime1Prefs = PlayerPrefs.GetFloat("zone8aTime1Prefs", 0); zone8aTime1= zone8aTime1Prefs;
		zone9aTime1Prefs = PlayerPrefs.GetFloat("zone9aTime1Prefs", 0); zone9aTime1= zone9aTime1Prefs;
		zone10aTime1Prefs = PlayerPrefs.GetFloat("zone10aTime1Prefs", 0); zone10aTime1= zone10aTime1Prefs;

		zone7aTime2Prefs = PlayerPrefs.GetFloat("zone7aTime2Prefs", 0); zone7aTime2= zone7aTime2Prefs;
		zone8aTime2Prefs = PlayerPrefs.GetFloat("zone8aTime2Prefs", 0); zone8aTime2= zone8aTime2Prefs;
		zone9aTime2Prefs = PlayerPrefs.GetFloat("zone9aTime2Prefs", 0); zone9aTime2= zone9aTime2Prefs;
		zone10aTime2Prefs = PlayerPrefs.GetFloat("zone10aTime2Prefs", 0); zone10aTime2= zone10aTime2Prefs;

		zone7aTime3Prefs = PlayerPrefs.GetFloat("zone7aTime3Prefs", 0); zone7aTime3= zone7aTime3Prefs;
		zone8aTime3Prefs = PlayerPrefs.GetFloat("zone8aTime3Prefs", 0); zone8aTime3= zone8aTime3Prefs;
		zone9aTime3Prefs = PlayerPrefs.GetFloat("zone9aTime3Prefs", 0); zone9aTime3= zone9aTime3Prefs;
		zone10aTime3Prefs = PlayerPrefs.GetFloat("zone10aTime3Prefs", 0); zone10aTime3= zone10aTime3Prefs;

		zone7aTime4Prefs = PlayerPrefs.GetFloat("zone7aTime4Prefs", 0); zone7aTime4= zone7aTime4Prefs;
		zone8aTime4Prefs = PlayerPrefs.GetFloat("zone8aTime4Prefs", 0); zone8aTime4= zone8aTime4Prefs;
		zone9aTime4Prefs = PlayerPrefs.GetFloat("zone9aTime4Prefs", 0); zone9aTime4= zone9aTime4Prefs;
		zone10aTime4Prefs = PlayerPrefs.GetFloat("zone10aTime4Prefs", 0); zone10aTime4= zone10aTime4Prefs;

		zone7aTime5Prefs = PlayerPrefs.GetFloat("zone7aTime5Prefs", 0); zone7aTime5= zone7aTime5Prefs;
		zone8aTime5Prefs = PlayerPrefs.GetFloat("zone8aTime5Prefs", 0); zone8aTime5= zone8aTime5Prefs;
		zone9aTime5Prefs = PlayerPrefs.GetFloat("zone9aTime5Prefs", 0); zone9aTime5= zone9aTime5Prefs;
		zone10aTime5Prefs = PlayerPrefs.GetFloat("zone10aTime5Prefs", 0); zone10aTime5= zone10aTime5Prefs;

		// The unsuffixed zone times load the same way. The coroutines in this class do not read
		// them.
		zone7aTimePrefs = PlayerPrefs.GetFloat("zone7aTimePrefs", 0); zone7aTime= zone7aTimePrefs;
		zone8aTimePrefs = PlayerPrefs.GetFloat("zone8aTimePrefs", 0); zone8aTime= zone8aTimePrefs;
		zone9aTimePrefs = PlayerPrefs.GetFloat("zone9aTimePrefs", 0); zone9aTime= zone9aTimePrefs;
		zone10aTimePrefs = PlayerPrefs.GetFloat("zone10aTimePrefs", 0); zone10aTime= zone10aTimePrefs;

		// Each loop has its own first delay, from 0.01 s to 0.2 s, so the five players' passes
		// fall at different moments within each 0.5 s cycle.
		StartCoroutine("valueUpdate1"); StartCoroutine("valueUpdate2"); StartCoroutine("valueUpdate3"); StartCoroutine("valueUpdate4"); StartCoroutine("valueUpdate5");
	}

	//----------------------------------------------------------------------------------
	// CALCULATE RECEPTION TRAIN TIMES AND VALUES
	//----------------------------------------------------------------------------------

	//---------- RECEPTION ---------------------------------------
	//RECEPTION TIME
	public static int getReceptionTimeFloor(int roomLevel, double recepValue){
		// Inverse lookup that returns the time threshold of the highest column whose stat is not
		// above recepValue, truncated to int. Example for room 1 with 0.25: the value is not below
		// 0.1 or 0.2 but is below 0.3 at column 3, so column 2's time, 60, is returned. Values
		// below 0.1 return 0, and values of 0.5 or more return 480. roomLevel must be 1 to 3, or
		// the array index throws.
		int getTimeReturn = -1;
		// The loop starts at column 1 because each column i is used as an upper bound and column i
		// - 1 is reported. Column 0 is therefore never tested as a bound, and any input below
		// column 1 maps to column 0.
		for (int i = 1; i < 6; i++){
			if (recepValue < receptionMatrix[(roomLevel -1), 1, i]){
				getTimeReturn = (int)receptionMatrix[(roomLevel -1), 0, (i-1)];
				break; 
			}
		}
		// -1 means no column exceeded the input, so the value is at or above the last stat and the
		// last time is used. No entry in a time row is -1, so a real result is never mistaken for
		// the sentinel.
		if (getTimeReturn == -1){
			getTimeReturn = (int)receptionMatrix[(roomLevel -1), 0, 5];
		}
		return getTimeReturn;
	}

	//RECEPTION VALUE
	public static double getReceptionValueFloor(int roomLevel, double time){
		// Forward lookup used by the coroutines, a step function returning the stat of the last
		// threshold reached. Example for room 1 with time 100: 100 is below 120 at column 3, so
		// column 2's stat, 0.2, is returned. A time of exactly 120 moves on to 0.3, so reaching a
		// threshold counts. Times of 480 or more give 0.5, and negative times give column 0's 0.
		double getStatReturn = -1;
		for (int i = 1; i < 6; i++){
			if (time < receptionMatrix[(roomLevel -1), 0, i]){
				getStatReturn = receptionMatrix[(roomLevel -1), 1, (i-1)];
				break; 
			}
		}
		// The fallback works only because no stat in row 1 equals -1. A table edited to hold -1 at
		// a matched column would be replaced by the last column's stat.
		if (getStatReturn == -1){
			getStatReturn = receptionMatrix[(roomLevel -1), 1, 5];
		}
		return getStatReturn;
	}

	//---------- Extra Point Training ---------------------------------------
	//EXTRA POINT TIME
	public static int getExtraPointTimeFloor(int roomLevel, double xpValue){
		// Same inverse lookup over extraPointMatrix. Room 2 has fractional times such as 7.5 and
		// 22.5 that the int cast truncates. For example, 0.2 is below 0.3 at column 2, so column
		// 1's 7.5 comes back as 7.
		int getTimeReturn = -1;
		for (int i = 1; i < 6; i++){
			if (xpValue < extraPointMatrix[(roomLevel-1), 1, i]){
				getTimeReturn = (int)extraPointMatrix[(roomLevel -1), 0, (i-1)];
				break; 
			}
		}
		if (getTimeReturn == -1){
			getTimeReturn = (int)extraPointMatrix[(roomLevel -1), 0, 5];
		}
		return getTimeReturn;
	}

	//EXTRA POINT VALUE
	public static double[] getExtraPointValueFloor(int roomLevel, double time){
		// Returns a two-element array: [0] is the extra point stat and [1] is the mxp entry from
		// row 2 of the same column. Example for room 1 with time 20: 20 is below 30 at column 3,
		// so column 2 gives 0.2 and -0.5. In room 1, only times below 5 give mxp 0. The starting
		// mxp of 0 is always overwritten, because every path either matches in the loop or takes
		// the fallback.
		double getStatReturn = -1;
		double getMxpStatReturn = 0;
		for (int i = 1; i < 6; i++){
			if (time < extraPointMatrix[(roomLevel-1), 0, i]){
				getStatReturn = extraPointMatrix[(roomLevel -1), 1, (i-1)];
				getMxpStatReturn = extraPointMatrix[(roomLevel -1), 2, (i-1)];
				break; 
			}
		}
		// The fallback tests only the stat. The -1 mxp entries in room 2 therefore never trigger
		// it or interfere with it.
		if (getStatReturn == -1){
			getStatReturn = extraPointMatrix[(roomLevel -1), 1, 5];
			getMxpStatReturn = extraPointMatrix[(roomLevel -1), 2, 5];
		}
		return new double[]{getStatReturn, getMxpStatReturn};
	}

	//---------- FIELD GOAL ---------------------------------------
	//FIELD GOAL TIME
	public static int getFGTimeFloor(int roomLevel, double fgValue){
		// Inverse lookup on fieldGoalMatrix. Example for room 2 with 0.3: the value is not below
		// 0.125 or 0.25 but is below 0.375 at column 3, so column 2's time, 90, is returned.
		int getTimeReturn = -1;
		for (int i = 1; i < 6; i++){
			if (fgValue < fieldGoalMatrix[(roomLevel-1), 1, i]){
				getTimeReturn = (int)fieldGoalMatrix[(roomLevel -1), 0, (i-1)];
				break; 
			}
		}
		if (getTimeReturn == -1){
			getTimeReturn = (int)fieldGoalMatrix[(roomLevel -1), 0, 5];
		}
		return getTimeReturn;
	}

	//FIELD GOAL VALUE
	public static double getFGValueFloor(int roomLevel, double time){
		// Forward lookup on fieldGoalMatrix. Example for room 3 with time 100: 100 is not below 75
		// but is below 120 at column 2, so column 1's stat, 0.2, is returned. Room 3 thresholds
		// run from 75 to 960.
		double getStatReturn = -1;
		for (int i = 1; i < 6; i++){
			if (time < fieldGoalMatrix[(roomLevel -1), 0, i]){
				getStatReturn = fieldGoalMatrix[(roomLevel -1), 1, (i-1)];
				break; 
			}
		}
		if (getStatReturn == -1){
			getStatReturn = fieldGoalMatrix[(roomLevel -1), 1, 5];
		}
		return getStatReturn;
	}

	//---------- PASSING TOUCHDOWN TRAIN ---------------------------------------
	//PASSING TOUCHDOWN TIME
	public static int getPassingTouchTimeFloor(int roomLevel, double ptValue){
		// Inverse lookup on passingTouchMatrix. Because stats start at 4, the load default of 4 is
		// below 4.1 in room 1 and returns time 0. Only values of 4.5 or more return the last time,
		// 480.
		int getTimeReturn = -1;
		for (int i = 1; i < 6; i++){
			if (ptValue < passingTouchMatrix[(roomLevel-1), 1, i]){
				getTimeReturn = (int)passingTouchMatrix[(roomLevel -1), 0, (i-1)];
				break; 
			}
		}
		if (getTimeReturn == -1){
			getTimeReturn = (int)passingTouchMatrix[(roomLevel -1), 0, 5];
		}
		return getTimeReturn;
	}

	//PASSING TOUCHDOWN VALUE
	public static double getPassingTouchValueFloor(int roomLevel, double time){
		// Forward lookup on passingTouchMatrix. Example for room 2 with time 200: 200 is not below
		// 30, 90 or 180 but is below 300 at column 4, so column 3's stat, 4.5, is returned.
		double getStatReturn = -1;
		for (int i = 1; i < 6; i++){
			if (time < passingTouchMatrix[(roomLevel -1), 0, i]){
				getStatReturn = passingTouchMatrix[(roomLevel -1), 1, (i-1)];
				break; 
			}
		}
		if (getStatReturn == -1){
			getStatReturn = passingTouchMatrix[(roomLevel -1), 1, 5];
		}
		return getStatReturn;
	}

	//---------- RUSHING YARD TRAIN ---------------------------------------
	//RUSHING YARD TIME
	public static int getRushingYardTimeFloor(int roomLevel, double ryValue){
		// Inverse lookup on rushingYardMatrix. Example for room 1 with 0.035: the value is below
		// 0.04 at column 4, so column 3's time, 120, is returned. Values below 0.01 return 0.
		int getTimeReturn = -1;
		for (int i = 1; i < 6; i++){
			if (ryValue < rushingYardMatrix[(roomLevel-1), 1, i]){
				getTimeReturn = (int)rushingYardMatrix[(roomLevel -1), 0, (i-1)];
				break; 
			}
		}
		if (getTimeReturn == -1){
			getTimeReturn = (int)rushingYardMatrix[(roomLevel -1), 0, 5];
		}
		return getTimeReturn;
	}

	//RUSHING YARD VALUE
	public static double getRushingYardValueFloor(int roomLevel, double time){
		// Forward lookup on rushingYardMatrix. Column 0 is 0.005 rather than 0, so a time of 0
		// still yields a nonzero stat, the same as the load default. Example for room 3 with time
		// 500: 500 is below 960 at column 5, so the stat is 0.11.
		double getStatReturn = -1;
		for (int i = 1; i < 6; i++){
			if (time < rushingYardMatrix[(roomLevel -1), 0, i]){
				getStatReturn = rushingYardMatrix[(roomLevel -1), 1, (i-1)];
				break; 
			}
		}
		if (getStatReturn == -1){
			getStatReturn = rushingYardMatrix[(roomLevel -1), 1, 5];
		}
		return getStatReturn;
	}


	//----------------------------------------------------------------------------------
	// COROUTINES
	//----------------------------------------------------------------------------------

	IEnumerator valueUpdate1(){
		// Player 1's loop. Its first delay is the shortest of the five. After that it repeats
		// until StopCoroutine in Start halts it or the object stops running coroutines.
		yield return new WaitForSeconds(0.01f);
		// Each pass checks every zone with separate ifs. A location string matches at most one of
		// them, so at most one zone block runs per pass.
		while (true){

			// Zone Location Player 1
			if (PlayerStadiumManager.player1Location == "PlayerPanel7a"){
				// Credits the zone's pending energy time at four times player 1's modifier, then
				// zeroes it so the same time is not credited again on the next pass. Example: a
				// modifier of 1.5 and 2 pending gives 1.5 * 4 * 2 = 12 added. This happens
				// whatever the panel's info string is.
				playerTapEnergy.player1EnergyCurrent += (playerTapEnergy.p1EnergyModifier * 4f) * zone7aEnergyTime;
				zone7aEnergyTime = 0f;

				// The panel's info string picks the drill and the room level. The stat is
				// recomputed from player 1's own timer for this zone and replaces the old value
				// rather than adding to it. An unrecognised string changes neither the stats nor
				// the display index.
				if (PlayerStadiumManager.panel7aInfo == "recepTrain1"){
					player1RecepValue = getReceptionValueFloor(1, zone7aTime1);
					player1DisplayIndx = 1111;
				}else if (PlayerStadiumManager.panel7aInfo == "recepTrain2"){
					player1RecepValue = getReceptionValueFloor(2, zone7aTime1);
					player1DisplayIndx = 1211;
				}else if (PlayerStadiumManager.panel7aInfo == "recepTrain3"){
					player1RecepValue = getReceptionValueFloor(3, zone7aTime1);
					player1DisplayIndx = 1311;
				}else if (PlayerStadiumManager.panel7aInfo == "xpTrain1"){
					// The lookup runs once for each array slot. Both calls see the same timer
					// within one pass, so they return the same column.
					player1xpValue = getExtraPointValueFloor(1, zone7aTime1)[0];
					player1mxpValue = getExtraPointValueFloor(1, zone7aTime1)[1];
					player1DisplayIndx = 2111;
				}else if (PlayerStadiumManager.panel7aInfo == "fgTrain1"){
					player1fgValue = getFGValueFloor(1, zone7aTime1);
					player1DisplayIndx = 3111;
				}else if (PlayerStadiumManager.panel7aInfo == "ptTrain1"){
					player1ptValue = getPassingTouchValueFloor(1, zone7aTime1);
					player1DisplayIndx = 4111;
				}else if (PlayerStadiumManager.panel7aInfo == "ryTrain1"){
					player1ryValue = getRushingYardValueFloor(1, zone7aTime1);
					player1DisplayIndx = 5111;
				}
			}
			// Zone Location Player 1
			if (PlayerStadiumManager.player1Location == "PlayerPanel8a"){
				// Same as the 7a block but reading zone8a state and zone8aTime1. The zone digit in
				// the display code becomes 2.
				playerTapEnergy.player1EnergyCurrent += (playerTapEnergy.p1EnergyModifier * 4f) * zone8aEnergyTime;
				zone8aEnergyTime = 0f;

				if (PlayerStadiumManager.panel8aInfo == "recepTrain1"){
					player1RecepValue = getReceptionValueFloor(1, zone8aTime1);
					player1DisplayIndx = 1121;
				}else if (PlayerStadiumManager.panel8aInfo == "recepTrain2"){
					player1RecepValue = getReceptionValueFloor(2, zone8aTime1);
					player1DisplayIndx = 1221;
				}else if (PlayerStadiumManager.panel8aInfo == "recepTrain3"){
					player1RecepValue = getReceptionValueFloor(3, zone8aTime1);
					player1DisplayIndx = 1321;
				}else if (PlayerStadiumManager.panel8aInfo == "xpTrain1"){
					player1xpValue = getExtraPointValueFloor(1, zone8aTime1)[0];
					player1mxpValue = getExtraPointValueFloor(1, zone8aTime1)[1];
					player1DisplayIndx = 2121;
				}else if (PlayerStadiumManager.panel8aInfo == "fgTrain1"){
					player1fgValue = getFGValueFloor(1, zone8aTime1);
					player1DisplayIndx = 3121;
				}else if (PlayerStadiumManager.panel8aInfo == "ptTrain1"){
					player1ptValue = getPassingTouchValueFloor(1, zone8aTime1);
					player1DisplayIndx = 4121;
				}else if (PlayerStadiumManager.panel8aInfo == "ryTrain1"){
					player1ryValue = getRushingYardValueFloor(1, zone8aTime1);
					player1DisplayIndx = 5121;
				}
			}
			// Zone Location Player 1
			if (PlayerStadiumManager.player1Location == "PlayerPanel9a"){
				// Zone 9a uses zone9aTime1 and puts 3 in the zone digit of the display code.
				playerTapEnergy.player1EnergyCurrent += (playerTapEnergy.p1EnergyModifier * 4f) * zone9aEnergyTime;
				zone9aEnergyTime = 0f;

				if (PlayerStadiumManager.panel9aInfo == "recepTrain1"){
					player1RecepValue = getReceptionValueFloor(1, zone9aTime1);
					player1DisplayIndx = 1131;
				}else if (PlayerStadiumManager.panel9aInfo == "recepTrain2"){
					player1RecepValue = getReceptionValueFloor(2, zone9aTime1);
					player1DisplayIndx = 1231;
				}else if (PlayerStadiumManager.panel9aInfo == "recepTrain3"){
					player1RecepValue = getReceptionValueFloor(3, zone9aTime1);
					player1DisplayIndx = 1331;
				}else if (PlayerStadiumManager.panel9aInfo == "xpTrain1"){
					player1xpValue = getExtraPointValueFloor(1, zone9aTime1)[0];
					player1mxpValue = getExtraPointValueFloor(1, zone9aTime1)[1];
					player1DisplayIndx = 2131;
				}else if (PlayerStadiumManager.panel9aInfo == "fgTrain1"){
					player1fgValue = getFGValueFloor(1, zone9aTime1);
					player1DisplayIndx = 3131;
				}else if (PlayerStadiumManager.panel9aInfo == "ptTrain1"){
					player1ptValue = getPassingTouchValueFloor(1, zone9aTime1);
					player1DisplayIndx = 4131;
				}else if (PlayerStadiumManager.panel9aInfo == "ryTrain1"){
					player1ryValue = getRushingYardValueFloor(1, zone9aTime1);
					player1DisplayIndx = 5131;
				}
			}
			// Zone Location Player 1
			if (PlayerStadiumManager.player1Location == "PlayerPanel10a"){
				// Zone 10a uses zone10aTime1 and puts 4 in the zone digit. Only room levels 1 to 3
				// for reception and level 1 for the other drills are recognised on any panel.
				playerTapEnergy.player1EnergyCurrent += (playerTapEnergy.p1EnergyModifier * 4f) * zone10aEnergyTime;
				zone10aEnergyTime = 0f;

				if (PlayerStadiumManager.panel10aInfo == "recepTrain1"){
					player1RecepValue = getReceptionValueFloor(1, zone10aTime1);
					player1DisplayIndx = 1141;
				}else if (PlayerStadiumManager.panel10aInfo == "recepTrain2"){
					player1RecepValue = getReceptionValueFloor(2, zone10aTime1);
					player1DisplayIndx = 1241;
				}else if (PlayerStadiumManager.panel10aInfo == "recepTrain3"){
					player1RecepValue = getReceptionValueFloor(3, zone10aTime1);
					player1DisplayIndx = 1341;
				}else if (PlayerStadiumManager.panel10aInfo == "xpTrain1"){
					player1xpValue = getExtraPointValueFloor(1, zone10aTime1)[0];
					player1mxpValue = getExtraPointValueFloor(1, zone10aTime1)[1];
					player1DisplayIndx = 2141;
				}else if (PlayerStadiumManager.panel10aInfo == "fgTrain1"){
					player1fgValue = getFGValueFloor(1, zone10aTime1);
					player1DisplayIndx = 3141;
				}else if (PlayerStadiumManager.panel10aInfo == "ptTrain1"){
					player1ptValue = getPassingTouchValueFloor(1, zone10aTime1);
					player1DisplayIndx = 4141;
				}else if (PlayerStadiumManager.panel10aInfo == "ryTrain1"){
					player1ryValue = getRushingYardValueFloor(1, zone10aTime1);
					player1DisplayIndx = 5141;
				}
			}
			// The balcony sets a fixed code and touches no stat or energy. The tray resets the
			// code to 0. Any other location leaves the last code in place.
			if (PlayerStadiumManager.player1Location == "PlayerPanelBalcLeft"){
				player1DisplayIndx = 91012;
			}
			if (PlayerStadiumManager.player1Location == "PanelPlayerTray"){
				player1DisplayIndx = 0;
			}

		// Half-second cadence. The energy credited per pass depends on how much zone energy time
		// is pending, not on this interval.
		yield return new WaitForSeconds(0.5f);
		}
	}

	/// <summary>
	/// Player 2's loop, matching player 1's but reading player2Location, p2EnergyModifier and the
	/// zoneXaTime2 timers. Its 0.05 s first delay puts its passes just after player 1's.
	/// </summary>
	IEnumerator valueUpdate2(){
		yield return new WaitForSeconds(0.05f);
		while (true){

			// Zone Location Player 2
			if (PlayerStadiumManager.player2Location == "PlayerPanel7a"){
				// This shares zone7aEnergyTime with the other loops. If player 1 is also reported
				// on 7a, whichever pass runs first takes all the pending energy.
				playerTapEnergy.player2EnergyCurrent += (playerTapEnergy.p2EnergyModifier * 4f) * zone7aEnergyTime;
				zone7aEnergyTime = 0f;

				if (PlayerStadiumManager.panel7aInfo == "recepTrain1"){
					player2RecepValue = getReceptionValueFloor(1, zone7aTime2);
					player2DisplayIndx = 1111;
				}else if (PlayerStadiumManager.panel7aInfo == "recepTrain2"){
					player2RecepValue = getReceptionValueFloor(2, zone7aTime2);
					player2DisplayIndx = 1211;
				}else if (PlayerStadiumManager.panel7aInfo == "recepTrain3"){
					player2RecepValue = getReceptionValueFloor(3, zone7aTime2);
					player2DisplayIndx = 1311;
				}else if (PlayerStadiumManager.panel7aInfo == "xpTrain1"){
					player2xpValue = getExtraPointValueFloor(1, zone7aTime2)[0];
					player2mxpValue = getExtraPointValueFloor(1, zone7aTime2)[1];
					player2DisplayIndx = 2111;
				}else if (PlayerStadiumManager.panel7aInfo == "fgTrain1"){
					player2fgValue = getFGValueFloor(1, zone7aTime2);
					player2DisplayIndx = 3111;
				}else if (PlayerStadiumManager.panel7aInfo == "ptTrain1"){
					player2ptValue = getPassingTouchValueFloor(1, zone7aTime2);
					player2DisplayIndx = 4111;
				}else if (PlayerStadiumManager.panel7aInfo == "ryTrain1"){
					player2ryValue = getRushingYardValueFloor(1, zone7aTime2);
					player2DisplayIndx = 5111;
				}
			}
			// Zone Location Player 2
			if (PlayerStadiumManager.player2Location == "PlayerPanel8a"){
				playerTapEnergy.player2EnergyCurrent += (playerTapEnergy.p2EnergyModifier * 4f) * zone8aEnergyTime;
				zone8aEnergyTime = 0f;

				if (PlayerStadiumManager.panel8aInfo == "recepTrain1"){
					player2RecepValue = getReceptionValueFloor(1, zone8aTime2);
					player2DisplayIndx = 1121;
				}else if (PlayerStadiumManager.panel8aInfo == "recepTrain2"){
					player2RecepValue = getReceptionValueFloor(2, zone8aTime2);
					player2DisplayIndx = 1221;
				}else if (PlayerStadiumManager.panel8aInfo == "recepTrain3"){
					player2RecepValue = getReceptionValueFloor(3, zone8aTime2);
					player2DisplayIndx = 1321;
				}else if (PlayerStadiumManager.panel8aInfo == "xpTrain1"){
					player2xpValue = getExtraPointValueFloor(1, zone8aTime2)[0];
					player2mxpValue = getExtraPointValueFloor(1, zone8aTime2)[1];
					player2DisplayIndx = 2121;
				}else if (PlayerStadiumManager.panel8aInfo == "fgTrain1"){
					player2fgValue = getFGValueFloor(1, zone8aTime2);
					player2DisplayIndx = 3121;
				}else if (PlayerStadiumManager.panel8aInfo == "ptTrain1"){
					player2ptValue = getPassingTouchValueFloor(1, zone8aTime2);
					player2DisplayIndx = 4121;
				}else if (PlayerStadiumManager.panel8aInfo == "ryTrain1"){
					player2ryValue = getRushingYardValueFloor(1, zone8aTime2);
					player2DisplayIndx = 5121;
				}
			}
			// Zone Location Player 2
			if (PlayerStadiumManager.player2Location == "PlayerPanel9a"){
				playerTapEnergy.player2EnergyCurrent += (playerTapEnergy.p2EnergyModifier * 4f) * zone9aEnergyTime;
				zone9aEnergyTime = 0f;

				if (PlayerStadiumManager.panel9aInfo == "recepTrain1"){
					player2RecepValue = getReceptionValueFloor(1, zone9aTime2);
					player2DisplayIndx = 1131;
				}else if (PlayerStadiumManager.panel9aInfo == "recepTrain2"){
					player2RecepValue = getReceptionValueFloor(2, zone9aTime2);
					player2DisplayIndx = 1231;
				}else if (PlayerStadiumManager.panel9aInfo == "recepTrain3"){
					player2RecepValue = getReceptionValueFloor(3, zone9aTime2);
					player2DisplayIndx = 1331;
				}else if (PlayerStadiumManager.panel9aInfo == "xpTrain1"){
					player2xpValue = getExtraPointValueFloor(1, zone9aTime2)[0];
					player2mxpValue = getExtraPointValueFloor(1, zone9aTime2)[1];
					player2DisplayIndx = 2131;
				}else if (PlayerStadiumManager.panel9aInfo == "fgTrain1"){
					player2fgValue = getFGValueFloor(1, zone9aTime2);
					player2DisplayIndx = 3131;
				}else if (PlayerStadiumManager.panel9aInfo == "ptTrain1"){
					player2ptValue = getPassingTouchValueFloor(1, zone9aTime2);
					player2DisplayIndx = 4131;
				}else if (PlayerStadiumManager.panel9aInfo == "ryTrain1"){
					player2ryValue = getRushingYardValueFloor(1, zone9aTime2);
					player2DisplayIndx = 5131;
				}
			}
			// Zone Location Player 2
			if (PlayerStadiumManager.player2Location == "PlayerPanel10a"){
				playerTapEnergy.player2EnergyCurrent += (playerTapEnergy.p2EnergyModifier * 4f) * zone10aEnergyTime;
				zone10aEnergyTime = 0f;

				if (PlayerStadiumManager.panel10aInfo == "recepTrain1"){
					player2RecepValue = getReceptionValueFloor(1, zone10aTime2);
					player2DisplayIndx = 1141;
				}else if (PlayerStadiumManager.panel10aInfo == "recepTrain2"){
					player2RecepValue = getReceptionValueFloor(2, zone10aTime2);
					player2DisplayIndx = 1241;
				}else if (PlayerStadiumManager.panel10aInfo == "recepTrain3"){
					player2RecepValue = getReceptionValueFloor(3, zone10aTime2);
					player2DisplayIndx = 1341;
				}else if (PlayerStadiumManager.panel10aInfo == "xpTrain1"){
					player2xpValue = getExtraPointValueFloor(1, zone10aTime2)[0];
					player2mxpValue = getExtraPointValueFloor(1, zone10aTime2)[1];
					player2DisplayIndx = 2141;
				}else if (PlayerStadiumManager.panel10aInfo == "fgTrain1"){
					player2fgValue = getFGValueFloor(1, zone10aTime2);
					player2DisplayIndx = 3141;
				}else if (PlayerStadiumManager.panel10aInfo == "ptTrain1"){
					player2ptValue = getPassingTouchValueFloor(1, zone10aTime2);
					player2DisplayIndx = 4141;
				}else if (PlayerStadiumManager.panel10aInfo == "ryTrain1"){
					player2ryValue = getRushingYardValueFloor(1, zone10aTime2);
					player2DisplayIndx = 5141;
				}
			}
			if (PlayerStadiumManager.player2Location == "PlayerPanelBalcLeft"){
				player2DisplayIndx = 91012;
			}
			if (PlayerStadiumManager.player2Location == "PanelPlayerTray"){
				player2DisplayIndx = 0;
			}


			yield return new WaitForSeconds(0.5f);
		}
	}

	/// <summary>
	/// Player 3's loop, reading player3Location, p3EnergyModifier and the zoneXaTime3 timers, with
	/// a 0.1 s first delay.
	/// </summary>
	IEnumerator valueUpdate3(){
		yield return new WaitForSeconds(0.1f);
		while (true){

			// Zone Location Player 3
			if (PlayerStadiumManager.player3Location == "PlayerPanel7a"){
				playerTapEnergy.player3EnergyCurrent += (playerTapEnergy.p3EnergyModifier * 4f) * zone7aEnergyTime;
				zone7aEnergyTime = 0f;

				if (PlayerStadiumManager.panel7aInfo == "recepTrain1"){
					player3RecepValue = getReceptionValueFloor(1, zone7aTime3);
					player3DisplayIndx = 1111;
				}else if (PlayerStadiumManager.panel7aInfo == "recepTrain2"){
					player3RecepValue = getReceptionValueFloor(2, zone7aTime3);
					player3DisplayIndx = 1211;
				}else if (PlayerStadiumManager.panel7aInfo == "recepTrain3"){
					player3RecepValue = getReceptionValueFloor(3, zone7aTime3);
					player3DisplayIndx = 1311;
				}else if (PlayerStadiumManager.panel7aInfo == "xpTrain1"){
					player3xpValue = getExtraPointValueFloor(1, zone7aTime3)[0];
					player3mxpValue = getExtraPointValueFloor(1, zone7aTime3)[1];
					player3DisplayIndx = 2111;
				}else if (PlayerStadiumManager.panel7aInfo == "fgTrain1"){
					player3fgValue = getFGValueFloor(1, zone7aTime3);
					player3DisplayIndx = 3111;
				}else if (PlayerStadiumManager.panel7aInfo == "ptTrain1"){
					player3ptValue = getPassingTouchValueFloor(1, zone7aTime3);
					player3DisplayIndx = 4111;
				}else if (PlayerStadiumManager.panel7aInfo == "ryTrain1"){
					player3ryValue = getRushingYardValueFloor(1, zone7aTime3);
					player3DisplayIndx = 5111;
				}
			}
			// Zone Location Player 3
			if (PlayerStadiumManager.player3Location == "PlayerPanel8a"){
				playerTapEnergy.player3EnergyCurrent += (playerTapEnergy.p3EnergyModifier * 4f) * zone8aEnergyTime;
				zone8aEnergyTime = 0f;

				if (PlayerStadiumManager.panel8aInfo == "recepTrain1"){
					player3RecepValue = getReceptionValueFloor(1, zone8aTime3);
					player3DisplayIndx = 1121;
				}else if (PlayerStadiumManager.panel8aInfo == "recepTrain2"){
					player3RecepValue = getReceptionValueFloor(2, zone8aTime3);
					player3DisplayIndx = 1221;
				}else if (PlayerStadiumManager.panel8aInfo == "recepTrain3"){
					player3RecepValue = getReceptionValueFloor(3, zone8aTime3);
					player3DisplayIndx = 1321;
				}else if (PlayerStadiumManager.panel8aInfo == "xpTrain1"){
					player3xpValue = getExtraPointValueFloor(1, zone8aTime3)[0];
					player3mxpValue = getExtraPointValueFloor(1, zone8aTime3)[1];
					player3DisplayIndx = 2121;
				}else if (PlayerStadiumManager.panel8aInfo == "fgTrain1"){
					player3fgValue = getFGValueFloor(1, zone8aTime3);
					player3DisplayIndx = 3121;
				}else if (PlayerStadiumManager.panel8aInfo == "ptTrain1"){
					player3ptValue = getPassingTouchValueFloor(1, zone8aTime3);
					player3DisplayIndx = 4121;
				}else if (PlayerStadiumManager.panel8aInfo == "ryTrain1"){
					player3ryValue = getRushingYardValueFloor(1, zone8aTime3);
					player3DisplayIndx = 5121;
				}
			}
			// Zone Location Player 3
			if (PlayerStadiumManager.player3Location == "PlayerPanel9a"){
				playerTapEnergy.player3EnergyCurrent += (playerTapEnergy.p3EnergyModifier * 4f) * zone9aEnergyTime;
				zone9aEnergyTime = 0f;

				if (PlayerStadiumManager.panel9aInfo == "recepTrain1"){
					player3RecepValue = getReceptionValueFloor(1, zone9aTime3);
					player3DisplayIndx = 1131;
				}else if (PlayerStadiumManager.panel9aInfo == "recepTrain2"){
					player3RecepValue = getReceptionValueFloor(2, zone9aTime3);
					player3DisplayIndx = 1231;
				}else if (PlayerStadiumManager.panel9aInfo == "recepTrain3"){
					player3RecepValue = getReceptionValueFloor(3, zone9aTime3);
					player3DisplayIndx = 1331;
				}else if (PlayerStadiumManager.panel9aInfo == "xpTrain1"){
					player3xpValue = getExtraPointValueFloor(1, zone9aTime3)[0];
					player3mxpValue = getExtraPointValueFloor(1, zone9aTime3)[1];
					player3DisplayIndx = 2131;
				}else if (PlayerStadiumManager.panel9aInfo == "fgTrain1"){
					player3fgValue = getFGValueFloor(1, zone9aTime3);
					player3DisplayIndx = 3131;
				}else if (PlayerStadiumManager.panel9aInfo == "ptTrain1"){
					player3ptValue = getPassingTouchValueFloor(1, zone9aTime3);
					player3DisplayIndx = 4131;
				}else if (PlayerStadiumManager.panel9aInfo == "ryTrain1"){
					player3ryValue = getRushingYardValueFloor(1, zone9aTime3);
					player3DisplayIndx = 5131;
				}
			}
			// Zone Location Player 3
			if (PlayerStadiumManager.player3Location == "PlayerPanel10a"){
				playerTapEnergy.player3EnergyCurrent += (playerTapEnergy.p3EnergyModifier * 4f) * zone10aEnergyTime;
				zone10aEnergyTime = 0f;

				if (PlayerStadiumManager.panel10aInfo == "recepTrain1"){
					player3RecepValue = getReceptionValueFloor(1, zone10aTime3);
					player3DisplayIndx = 1141;
				}else if (PlayerStadiumManager.panel10aInfo == "recepTrain2"){
					player3RecepValue = getReceptionValueFloor(2, zone10aTime3);
					player3DisplayIndx = 1241;
				}else if (PlayerStadiumManager.panel10aInfo == "recepTrain3"){
					player3RecepValue = getReceptionValueFloor(3, zone10aTime3);
					player3DisplayIndx = 1341;
				}else if (PlayerStadiumManager.panel10aInfo == "xpTrain1"){
					player3xpValue = getExtraPointValueFloor(1, zone10aTime3)[0];
					player3mxpValue = getExtraPointValueFloor(1, zone10aTime3)[1];
					player3DisplayIndx = 2141;
				}else if (PlayerStadiumManager.panel10aInfo == "fgTrain1"){
					player3fgValue = getFGValueFloor(1, zone10aTime3);
					player3DisplayIndx = 3141;
				}else if (PlayerStadiumManager.panel10aInfo == "ptTrain1"){
					player3ptValue = getPassingTouchValueFloor(1, zone10aTime3);
					player3DisplayIndx = 4141;
				}else if (PlayerStadiumManager.panel10aInfo == "ryTrain1"){
					player3ryValue = getRushingYardValueFloor(1, zone10aTime3);
					player3DisplayIndx = 5141;
				}
			}
			if (PlayerStadiumManager.player3Location == "PlayerPanelBalcLeft"){
				player3DisplayIndx = 91012;
			}
			if (PlayerStadiumManager.player3Location == "PanelPlayerTray"){
				player3DisplayIndx = 0;
			}

		yield return new WaitForSeconds(0.5f);
		}
	}

	/// <summary>
	/// Player 4's loop, reading player4Location, p4EnergyModifier and the zoneXaTime4 timers, with
	/// a 0.15 s first delay.
	/// </summary>
	IEnumerator valueUpdate4(){
		yield return new WaitForSeconds(0.15f);
		while (true){

			// Zone Location Player 4
			if (PlayerStadiumManager.player4Location == "PlayerPanel7a"){
				playerTapEnergy.player4EnergyCurrent += (playerTapEnergy.p4EnergyModifier * 4f) * zone7aEnergyTime;
				zone7aEnergyTime = 0f;

				if (PlayerStadiumManager.panel7aInfo == "recepTrain1"){
					player4RecepValue = getReceptionValueFloor(1, zone7aTime4);
					player4DisplayIndx = 1111;
				}else if (PlayerStadiumManager.panel7aInfo == "recepTrain2"){
					player4RecepValue = getReceptionValueFloor(2, zone7aTime4);
					player4DisplayIndx = 1211;
				}else if (PlayerStadiumManager.panel7aInfo == "recepTrain3"){
					player4RecepValue = getReceptionValueFloor(3, zone7aTime4);
					player4DisplayIndx = 1311;
				}else if (PlayerStadiumManager.panel7aInfo == "xpTrain1"){
					player4xpValue = getExtraPointValueFloor(1, zone7aTime4)[0];
					player4mxpValue = getExtraPointValueFloor(1, zone7aTime4)[1];
					player4DisplayIndx = 2111;
				}else if (PlayerStadiumManager.panel7aInfo == "fgTrain1"){
					player4fgValue = getFGValueFloor(1, zone7aTime4);
					player4DisplayIndx = 3111;
				}else if (PlayerStadiumManager.panel7aInfo == "ptTrain1"){
					player4ptValue = getPassingTouchValueFloor(1, zone7aTime4);
					player4DisplayIndx = 4111;
				}else if (PlayerStadiumManager.panel7aInfo == "ryTrain1"){
					player4ryValue = getRushingYardValueFloor(1, zone7aTime4);
					player4DisplayIndx = 5111;
				}
			}
			// Zone Location Player 4
			if (PlayerStadiumManager.player4Location == "PlayerPanel8a"){
				playerTapEnergy.player4EnergyCurrent += (playerTapEnergy.p4EnergyModifier * 4f) * zone8aEnergyTime;
				zone8aEnergyTime = 0f;

				if (PlayerStadiumManager.panel8aInfo == "recepTrain1"){
					player4RecepValue = getReceptionValueFloor(1, zone8aTime4);
					player4DisplayIndx = 1121;
				}else if (PlayerStadiumManager.panel8aInfo == "recepTrain2"){
					player4RecepValue = getReceptionValueFloor(2, zone8aTime4);
					player4DisplayIndx = 1221;
				}else if (PlayerStadiumManager.panel8aInfo == "recepTrain3"){
					player4RecepValue = getReceptionValueFloor(3, zone8aTime4);
					player4DisplayIndx = 1321;
				}else if (PlayerStadiumManager.panel8aInfo == "xpTrain1"){
					player4xpValue = getExtraPointValueFloor(1, zone8aTime4)[0];
					player4mxpValue = getExtraPointValueFloor(1, zone8aTime4)[1];
					player4DisplayIndx = 2121;
				}else if (PlayerStadiumManager.panel8aInfo == "fgTrain1"){
					player4fgValue = getFGValueFloor(1, zone8aTime4);
					player4DisplayIndx = 3121;
				}else if (PlayerStadiumManager.panel8aInfo == "ptTrain1"){
					player4ptValue = getPassingTouchValueFloor(1, zone8aTime4);
					player4DisplayIndx = 4121;
				}else if (PlayerStadiumManager.panel8aInfo == "ryTrain1"){
					player4ryValue = getRushingYardValueFloor(1, zone8aTime4);
					player4DisplayIndx = 5121;
				}
			}
			// Zone Location Player 4
			if (PlayerStadiumManager.player4Location == "PlayerPanel9a"){
				playerTapEnergy.player4EnergyCurrent += (playerTapEnergy.p4EnergyModifier * 4f) * zone9aEnergyTime;
				zone9aEnergyTime = 0f;

				if (PlayerStadiumManager.panel9aInfo == "recepTrain1"){
					player4RecepValue = getReceptionValueFloor(1, zone9aTime4);
					player4DisplayIndx = 1131;
				}else if (PlayerStadiumManager.panel9aInfo == "recepTrain2"){
					player4RecepValue = getReceptionValueFloor(2, zone9aTime4);
					player4DisplayIndx = 1231;
				}else if (PlayerStadiumManager.panel9aInfo == "recepTrain3"){
					player4RecepValue = getReceptionValueFloor(3, zone9aTime4);
					player4DisplayIndx = 1331;
				}else if (PlayerStadiumManager.panel9aInfo == "xpTrain1"){
					player4xpValue = getExtraPointValueFloor(1, zone9aTime4)[0];
					player4mxpValue = getExtraPointValueFloor(1, zone9aTime4)[1];
					player4DisplayIndx = 2131;
				}else if (PlayerStadiumManager.panel9aInfo == "fgTrain1"){
					player4fgValue = getFGValueFloor(1, zone9aTime4);
					player4DisplayIndx = 3131;
				}else if (PlayerStadiumManager.panel9aInfo == "ptTrain1"){
					player4ptValue = getPassingTouchValueFloor(1, zone9aTime4);
					player4DisplayIndx = 4131;
				}else if (PlayerStadiumManager.panel9aInfo == "ryTrain1"){
					player4ryValue = getRushingYardValueFloor(1, zone9aTime4);
					player4DisplayIndx = 5131;
				}
			}
			// Zone Location Player 4
			if (PlayerStadiumManager.player4Location == "PlayerPanel10a"){
				playerTapEnergy.player4EnergyCurrent += (playerTapEnergy.p4EnergyModifier * 4f) * zone10aEnergyTime;
				zone10aEnergyTime = 0f;

				if (PlayerStadiumManager.panel10aInfo == "recepTrain1"){
					player4RecepValue = getReceptionValueFloor(1, zone10aTime4);
					player4DisplayIndx = 1141;
				}else if (PlayerStadiumManager.panel10aInfo == "recepTrain2"){
					player4RecepValue = getReceptionValueFloor(2, zone10aTime4);
					player4DisplayIndx = 1241;
				}else if (PlayerStadiumManager.panel10aInfo == "recepTrain3"){
					player4RecepValue = getReceptionValueFloor(3, zone10aTime4);
					player4DisplayIndx = 1341;
				}else if (PlayerStadiumManager.panel10aInfo == "xpTrain1"){
					player4xpValue = getExtraPointValueFloor(1, zone10aTime4)[0];
					player4mxpValue = getExtraPointValueFloor(1, zone10aTime4)[1];
					player4DisplayIndx = 2141;
				}else if (PlayerStadiumManager.panel10aInfo == "fgTrain1"){
					player4fgValue = getFGValueFloor(1, zone10aTime4);
					player4DisplayIndx = 3141;
				}else if (PlayerStadiumManager.panel10aInfo == "ptTrain1"){
					player4ptValue = getPassingTouchValueFloor(1, zone10aTime4);
					player4DisplayIndx = 4141;
				}else if (PlayerStadiumManager.panel10aInfo == "ryTrain1"){
					player4ryValue = getRushingYardValueFloor(1, zone10aTime4);
					player4DisplayIndx = 5141;
				}
			}
			if (PlayerStadiumManager.player4Location == "PlayerPanelBalcLeft"){
				player4DisplayIndx = 91012;
			}
			if (PlayerStadiumManager.player4Location == "PanelPlayerTray"){
				player4DisplayIndx = 0;
			}

		yield return new WaitForSeconds(0.5f);
		}
	}

	/// <summary>
	/// Player 5's loop, reading player5Location, p5EnergyModifier and the zoneXaTime5 timers, with
	/// a 0.2 s first delay, the last in each cycle.
	/// </summary>
	IEnumerator valueUpdate5(){
		yield return new WaitForSeconds(0.2f);
		while (true){

			// Zone Location Player 5
			if (PlayerStadiumManager.player5Location == "PlayerPanel7a"){
				playerTapEnergy.player5EnergyCurrent += (playerTapEnergy.p5EnergyModifier * 4f) * zone7aEnergyTime;
				zone7aEnergyTime = 0f;

				if (PlayerStadiumManager.panel7aInfo == "recepTrain1"){
					player5RecepValue = getReceptionValueFloor(1, zone7aTime5);
					player5DisplayIndx = 1111;
				}else if (PlayerStadiumManager.panel7aInfo == "recepTrain2"){
					player5RecepValue = getReceptionValueFloor(2, zone7aTime5);
					player5DisplayIndx = 1211;
				}else if (PlayerStadiumManager.panel7aInfo == "recepTrain3"){
					player5RecepValue = getReceptionValueFloor(3, zone7aTime5);
					player5DisplayIndx = 1311;
				}else if (PlayerStadiumManager.panel7aInfo == "xpTrain1"){
					player5xpValue = getExtraPointValueFloor(1, zone7aTime5)[0];
					player5mxpValue = getExtraPointValueFloor(1, zone7aTime5)[1];
					player5DisplayIndx = 2111;
				}else if (PlayerStadiumManager.panel7aInfo == "fgTrain1"){
					player5fgValue = getFGValueFloor(1, zone7aTime5);
					player5DisplayIndx = 3111;
				}else if (PlayerStadiumManager.panel7aInfo == "ptTrain1"){
					player5ptValue = getPassingTouchValueFloor(1, zone7aTime5);
					player5DisplayIndx = 4111;
				}else if (PlayerStadiumManager.panel7aInfo == "ryTrain1"){
					player5ryValue = getRushingYardValueFloor(1, zone7aTime5);
					player5DisplayIndx = 5111;
				}
			}
			// Zone Location Player 5
			if (PlayerStadiumManager.player5Location == "PlayerPanel8a"){
				playerTapEnergy.player5EnergyCurrent += (playerTapEnergy.p5EnergyModifier * 4f) * zone8aEnergyTime;
				zone8aEnergyTime = 0f;

				if (PlayerStadiumManager.panel8aInfo == "recepTrain1"){
					player5RecepValue = getReceptionValueFloor(1, zone8aTime5);
					player5DisplayIndx = 1121;
				}else if (PlayerStadiumManager.panel8aInfo == "recepTrain2"){
					player5RecepValue = getReceptionValueFloor(2, zone8aTime5);
					player5DisplayIndx = 1221;
				}else if (PlayerStadiumManager.panel8aInfo == "recepTrain3"){
					player5RecepValue = getReceptionValueFloor(3, zone8aTime5);
					player5DisplayIndx = 1321;
				}else if (PlayerStadiumManager.panel8aInfo == "xpTrain1"){
					player5xpValue = getExtraPointValueFloor(1, zone8aTime5)[0];
					player5mxpValue = getExtraPointValueFloor(1, zone8aTime5)[1];
					player5DisplayIndx = 2121;
				}else if (PlayerStadiumManager.panel8aInfo == "fgTrain1"){
					player5fgValue = getFGValueFloor(1, zone8aTime5);
					player5DisplayIndx = 3121;
				}else if (PlayerStadiumManager.panel8aInfo == "ptTrain1"){
					player5ptValue = getPassingTouchValueFloor(1, zone8aTime5);
					player5DisplayIndx = 4121;
				}else if (PlayerStadiumManager.panel8aInfo == "ryTrain1"){
					player5ryValue = getRushingYardValueFloor(1, zone8aTime5);
					player5DisplayIndx = 5121;
				}
			}
			// Zone Location Player 5
			if (PlayerStadiumManager.player5Location == "PlayerPanel9a"){
				playerTapEnergy.player5EnergyCurrent += (playerTapEnergy.p5EnergyModifier * 4f) * zone9aEnergyTime;
				zone9aEnergyTime = 0f;

				if (PlayerStadiumManager.panel9aInfo == "recepTrain1"){
					player5RecepValue = getReceptionValueFloor(1, zone9aTime5);
					player5DisplayIndx = 1131;
				}else if (PlayerStadiumManager.panel9aInfo == "recepTrain2"){
					player5RecepValue = getReceptionValueFloor(2, zone9aTime5);
					player5DisplayIndx = 1231;
				}else if (PlayerStadiumManager.panel9aInfo == "recepTrain3"){
					player5RecepValue = getReceptionValueFloor(3, zone9aTime5);
					player5DisplayIndx = 1331;
				}else if (PlayerStadiumManager.panel9aInfo == "xpTrain1"){
					player5xpValue = getExtraPointValueFloor(1, zone9aTime5)[0];
					player5mxpValue = getExtraPointValueFloor(1, zone9aTime5)[1];
					player5DisplayIndx = 2131;
				}else if (PlayerStadiumManager.panel9aInfo == "fgTrain1"){
					player5fgValue = getFGValueFloor(1, zone9aTime5);
					player5DisplayIndx = 3131;
				}else if (PlayerStadiumManager.panel9aInfo == "ptTrain1"){
					player5ptValue = getPassingTouchValueFloor(1, zone9aTime5);
					player5DisplayIndx = 4131;
				}else if (PlayerStadiumManager.panel9aInfo == "ryTrain1"){
					player5ryValue = getRushingYardValueFloor(1, zone9aTime5);
					player5DisplayIndx = 5131;
				}
			}
			// Zone Location Player 5
			if (PlayerStadiumManager.player5Location == "PlayerPanel10a"){
				playerTapEnergy.player5EnergyCurrent += (playerTapEnergy.p5EnergyModifier * 4f) * zone10aEnergyTime;
				zone10aEnergyTime = 0f;

				if (PlayerStadiumManager.panel10aInfo == "recepTrain1"){
					player5RecepValue = getReceptionValueFloor(1, zone10aTime5);
					player5DisplayIndx = 1141;
				}else if (PlayerStadiumManager.panel10aInfo == "recepTrain2"){
					player5RecepValue = getReceptionValueFloor(2, zone10aTime5);
					player5DisplayIndx = 1241;
				}else if (PlayerStadiumManager.panel10aInfo == "recepTrain3"){
					player5RecepValue = getReceptionValueFloor(3, zone10aTime5);
					player5DisplayIndx = 1341;
				}else if (PlayerStadiumManager.panel10aInfo == "xpTrain1"){
					player5xpValue = getExtraPointValueFloor(1, zone10aTime5)[0];
					player5mxpValue = getExtraPointValueFloor(1, zone10aTime5)[1];
					player5DisplayIndx = 2141;
				}else if (PlayerStadiumManager.panel10aInfo == "fgTrain1"){
					player5fgValue = getFGValueFloor(1, zone10aTime5);
					player5DisplayIndx = 3141;
				}else if (PlayerStadiumManager.panel10aInfo == "ptTrain1"){
					player5ptValue = getPassingTouchValueFloor(1, zone10aTime5);
					player5DisplayIndx = 4141;
				}else if (PlayerStadiumManager.panel10aInfo == "ryTrain1"){
					player5ryValue = getRushingYardValueFloor(1, zone10aTime5);
					player5DisplayIndx = 5141;
				}
			}
			if (PlayerStadiumManager.player5Location == "PlayerPanelBalcLeft"){
				player5DisplayIndx = 91012;
			}
			if (PlayerStadiumManager.player5Location == "PanelPlayerTray"){
				player5DisplayIndx = 0;
			}

		yield return new WaitForSeconds(0.5f);
		}
	}

	// XX SAVE ALL PREFS XX
	public void saveTrainingManagerPrefs() {
		// PLAYER TRAIN VALUES
		PlayerPrefs.SetFloat("player1RecepValuePrefs", (float)player1RecepValue);
		// Writes every stat and every zone timer, then flushes. It is called on quit, on pause and
		// on focus loss. Stats are narrowed from double to float here, so a reloaded stat can
		// differ from the in-memory one in its low bits.
		PlayerPrefs.SetFloat("player2RecepValuePrefs", (float)player2RecepValue);
		PlayerPrefs.SetFloat("player3RecepValuePrefs", (float)player3RecepValue);
		PlayerPrefs.SetFloat("player4RecepValuePrefs", (float)player4RecepValue);
		PlayerPrefs.SetFloat("player5RecepValuePrefs", (float)player5RecepValue);

		PlayerPrefs.SetFloat("player1xpValuePrefs", (float)player1xpValue);
		PlayerPrefs.SetFloat("player2xpValuePrefs", (float)player2xpValue);
		PlayerPrefs.SetFloat("player3xpValuePrefs", (float)player3xpValue);
		PlayerPrefs.SetFloat("player4xpValuePrefs", (float)player4xpValue);
		PlayerPrefs.SetFloat("player5xpValuePrefs", (float)player5xpValue);

		PlayerPrefs.SetFloat("player1fgValuePrefs", (float)player1fgValue);
		PlayerPrefs.SetFloat("player2fgValuePrefs", (float)player2fgValue);
		PlayerPrefs.SetFloat("player3fgValuePrefs", (float)player3fgValue);
		PlayerPrefs.SetFloat("player4fgValuePrefs", (float)player4fgValue);
		PlayerPrefs.SetFloat("player5fgValuePrefs", (float)player5fgValue);

		PlayerPrefs.SetFloat("player1ptValuePrefs", (float)player1ptValue);
		PlayerPrefs.SetFloat("player2ptValuePrefs", (float)player2ptValue);
		PlayerPrefs.SetFloat("player3ptValuePrefs", (float)player3ptValue);
		PlayerPrefs.SetFloat("player4ptValuePrefs", (float)player4ptValue);
		PlayerPrefs.SetFloat("player5ptValuePrefs", (float)player5ptValue);

		PlayerPrefs.SetFloat("player1ryValuePrefs", (float)player1ryValue);
		PlayerPrefs.SetFloat("player2ryValuePrefs", (float)player2ryValue);
		PlayerPrefs.SetFloat("player3ryValuePrefs", (float)player3ryValue);
		PlayerPrefs.SetFloat("player4ryValuePrefs", (float)player4ryValue);
		PlayerPrefs.SetFloat("player5ryValuePrefs", (float)player5ryValue);

		// ZONE TIMER VALUES
		PlayerPrefs.SetFloat("zone7aTime1Prefs", zone7aTime1);
		// Timers are already floats, so they round-trip unchanged. These are the same keys that
		// Start and loadTimePrefs read.
		PlayerPrefs.SetFloat("zone8aTime1Prefs", zone8aTime1);
		PlayerPrefs.SetFloat("zone9aTime1Prefs", zone9aTime1);
		PlayerPrefs.SetFloat("zone10aTime1Prefs", zone10aTime1);

		PlayerPrefs.SetFloat("zone7aTime2Prefs", zone7aTime2);
		PlayerPrefs.SetFloat("zone8aTime2Prefs", zone8aTime2);
		PlayerPrefs.SetFloat("zone9aTime2Prefs", zone9aTime2);
		PlayerPrefs.SetFloat("zone10aTime2Prefs", zone10aTime2);

		PlayerPrefs.SetFloat("zone7aTime3Prefs", zone7aTime3);
		PlayerPrefs.SetFloat("zone8aTime3Prefs", zone8aTime3);
		PlayerPrefs.SetFloat("zone9aTime3Prefs", zone9aTime3);
		PlayerPrefs.SetFloat("zone10aTime3Prefs", zone10aTime3);

		PlayerPrefs.SetFloat("zone7aTime4Prefs", zone7aTime4);
		PlayerPrefs.SetFloat("zone8aTime4Prefs", zone8aTime4);
		PlayerPrefs.SetFloat("zone9aTime4Prefs", zone9aTime4);
		PlayerPrefs.SetFloat("zone10aTime4Prefs", zone10aTime4);

		PlayerPrefs.SetFloat("zone7aTime5Prefs", zone7aTime5);
		PlayerPrefs.SetFloat("zone8aTime5Prefs", zone8aTime5);
		PlayerPrefs.SetFloat("zone9aTime5Prefs", zone9aTime5);
		PlayerPrefs.SetFloat("zone10aTime5Prefs", zone10aTime5);

		// The unsuffixed zone times are saved here and by saveTimePrefs. Only Start reads them
		// back.
		PlayerPrefs.SetFloat("zone7aTimePrefs", zone7aTime);
		PlayerPrefs.SetFloat("zone8aTimePrefs", zone8aTime);
		PlayerPrefs.SetFloat("zone9aTimePrefs", zone9aTime);
		PlayerPrefs.SetFloat("zone10aTimePrefs", zone10aTime);

		// Flushes PlayerPrefs to storage now rather than leaving the write to a normal quit, so
		// values saved on pause survive if the process is then ended.
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Reloads only the twenty per-player zone timers, into both the Prefs copies and the statics.
	/// Any in-memory timer change since the last save is discarded. Stats and the unsuffixed zone
	/// times are left as they are.
	/// </summary>
	public void loadTimePrefs() {
		Debug.Log("TIME PREFS LOADED");
		zone7aTime1Prefs = PlayerPrefs.GetFloat("zone7aTime1Prefs", 0); zone7aTime1= zone7aTime1Prefs;
		zone8aTime1Prefs = PlayerPrefs.GetFloat("zone8aTime1Prefs", 0); zone8aTime1= zone8aTime1Prefs;
		zone9aTime1Prefs = PlayerPrefs.GetFloat("zone9aTime1Prefs", 0); zone9aTime1= zone9aTime1Prefs;
		zone10aTime1Prefs = PlayerPrefs.GetFloat("zone10aTime1Prefs", 0); zone10aTime1= zone10aTime1Prefs;

		zone7aTime2Prefs = PlayerPrefs.GetFloat("zone7aTime2Prefs", 0); zone7aTime2= zone7aTime2Prefs;
		zone8aTime2Prefs = PlayerPrefs.GetFloat("zone8aTime2Prefs", 0); zone8aTime2= zone8aTime2Prefs;
		zone9aTime2Prefs = PlayerPrefs.GetFloat("zone9aTime2Prefs", 0); zone9aTime2= zone9aTime2Prefs;
		zone10aTime2Prefs = PlayerPrefs.GetFloat("zone10aTime2Prefs", 0); zone10aTime2= zone10aTime2Prefs;

		zone7aTime3Prefs = PlayerPrefs.GetFloat("zone7aTime3Prefs", 0); zone7aTime3= zone7aTime3Prefs;
		zone8aTime3Prefs = PlayerPrefs.GetFloat("zone8aTime3Prefs", 0); zone8aTime3= zone8aTime3Prefs;
		zone9aTime3Prefs = PlayerPrefs.GetFloat("zone9aTime3Prefs", 0); zone9aTime3= zone9aTime3Prefs;
		zone10aTime3Prefs = PlayerPrefs.GetFloat("zone10aTime3Prefs", 0); zone10aTime3= zone10aTime3Prefs;

		zone7aTime4Prefs = PlayerPrefs.GetFloat("zone7aTime4Prefs", 0); zone7aTime4= zone7aTime4Prefs;
		zone8aTime4Prefs = PlayerPrefs.GetFloat("zone8aTime4Prefs", 0); zone8aTime4= zone8aTime4Prefs;
		zone9aTime4Prefs = PlayerPrefs.GetFloat("zone9aTime4Prefs", 0); zone9aTime4= zone9aTime4Prefs;
		zone10aTime4Prefs = PlayerPrefs.GetFloat("zone10aTime4Prefs", 0); zone10aTime4= zone10aTime4Prefs;

		zone7aTime5Prefs = PlayerPrefs.GetFloat("zone7aTime5Prefs", 0); zone7aTime5= zone7aTime5Prefs;
		zone8aTime5Prefs = PlayerPrefs.GetFloat("zone8aTime5Prefs", 0); zone8aTime5= zone8aTime5Prefs;
		zone9aTime5Prefs = PlayerPrefs.GetFloat("zone9aTime5Prefs", 0); zone9aTime5= zone9aTime5Prefs;
		zone10aTime5Prefs = PlayerPrefs.GetFloat("zone10aTime5Prefs", 0); zone10aTime5= zone10aTime5Prefs;
	}

	/// <summary>
	/// Writes the per-player and unsuffixed zone timers and flushes, but not the stats.
	/// loadTimePrefs reads back only the per-player timers.
	/// </summary>
	public void saveTimePrefs() {
		Debug.Log("TIME PREFS SAVED");
		PlayerPrefs.SetFloat("zone7aTime1Prefs", zone7aTime1);
		PlayerPrefs.SetFloat("zone8aTime1Prefs", zone8aTime1);
		PlayerPrefs.SetFloat("zone9aTime1Prefs", zone9aTime1);
		PlayerPrefs.SetFloat("zone10aTime1Prefs", zone10aTime1);

		PlayerPrefs.SetFloat("zone7aTime2Prefs", zone7aTime2);
		PlayerPrefs.SetFloat("zone8aTime2Prefs", zone8aTime2);
		PlayerPrefs.SetFloat("zone9aTime2Prefs", zone9aTime2);
		PlayerPrefs.SetFloat("zone10aTime2Prefs", zone10aTime2);

		PlayerPrefs.SetFloat("zone7aTime3Prefs", zone7aTime3);
		PlayerPrefs.SetFloat("zone8aTime3Prefs", zone8aTime3);
		PlayerPrefs.SetFloat("zone9aTime3Prefs", zone9aTime3);
		PlayerPrefs.SetFloat("zone10aTime3Prefs", zone10aTime3);

		PlayerPrefs.SetFloat("zone7aTime4Prefs", zone7aTime4);
		PlayerPrefs.SetFloat("zone8aTime4Prefs", zone8aTime4);
		PlayerPrefs.SetFloat("zone9aTime4Prefs", zone9aTime4);
		PlayerPrefs.SetFloat("zone10aTime4Prefs", zone10aTime4);

		PlayerPrefs.SetFloat("zone7aTime5Prefs", zone7aTime5);
		PlayerPrefs.SetFloat("zone8aTime5Prefs", zone8aTime5);
		PlayerPrefs.SetFloat("zone9aTime5Prefs", zone9aTime5);
		PlayerPrefs.SetFloat("zone10aTime5Prefs", zone10aTime5);

		PlayerPrefs.SetFloat("zone7aTimePrefs", zone7aTime);
		PlayerPrefs.SetFloat("zone8aTimePrefs", zone8aTime);
		PlayerPrefs.SetFloat("zone9aTimePrefs", zone9aTime);
		PlayerPrefs.SetFloat("zone10aTimePrefs", zone10aTime);

		PlayerPrefs.Save();
	}

	// Quit
	void OnApplicationQuit(){
		// Saves stats and timers on a normal quit, as they stood after the last coroutine pass.
		saveTrainingManagerPrefs();
	}

	// On Pause
	void OnApplicationPause(bool pauseStatus){
		// Pausing saves everything. Resuming schedules Start 0.1 s later, which rebuilds the
		// tables, reloads from PlayerPrefs and restarts the five loops. In-memory values are
		// replaced by the ones saved at pause.
		paused = pauseStatus;

		// When Pause
		if (paused == true){ saveTrainingManagerPrefs(); }
		// When UnPaise
		else if (paused == false){ Invoke("Start", 0.1f); }
	}

	// On Focus
	void OnApplicationFocus(bool hasFocus){
		// Losing focus saves everything. Regaining it schedules Start after 0.05 s. On a resume
		// both this and OnApplicationPause may fire, so Start can run twice in quick succession.
		// The StopCoroutine calls at its top keep a single loop per player.
		focused = hasFocus;

		// When Up
		if (focused == true){ 
			Invoke("Start", 0.05f);
		}
		// When Exit
		else if (focused == false){
			saveTrainingManagerPrefs();
		}
	}
}
