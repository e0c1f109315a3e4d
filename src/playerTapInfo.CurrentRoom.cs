/*
 * Turns the training state of one player into panel values: which screen to show, a training bar
 * label, a countdown, a stat value and a progress fraction. playerCurrentRoom finds the player
 * from this GameObject's name and reads that player's DisplayIndx from TrainingManager. It then
 * takes one of three paths: recovery for index 0, a screen-only switch for 91012, or one of
 * twenty-eight training codes. A training code reads a per-player zone time, subtracts it from
 * PlayerStadiumManager's milestone cap for that zone, picks the player's stat value, divides the
 * time by a fixed number and then calls that player's pNmilestoneCalc. Nothing is returned; every
 * result is stored in fields of this partial class and on TrainingBarObject and TrainingBarText.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public partial class playerTapInfo : MonoBehaviour, IPointerClickHandler {
	/// <summary>
	/// Takes no arguments and returns nothing. Callers get the result only through screenIndx,
	/// recoveryOn, timeLeft, timeTrained, trainingValue and timePercent, and through the bar object
	/// and text. A branch writes only the fields it names. Any field it skips keeps the value left
	/// by the previous call, so the same field can hold data from two different calls.
	/// </summary>
	public void playerCurrentRoom () {
		// Cleared before any branch runs. A display code that matches no branch, or a Player6 to
		// Player12 object, then ends with screenIndx 0 rather than the previous screen. Only the
		// index-0 branch sets 2, and only the 91012 branch sets 1.
		screenIndx = 0;	
		// Also cleared on every call. Only the index-0 recovery branch sets it back to 1, so the
		// flag drops to 0 on the first call that takes any other path.
		recoveryOn = 0;
		// The name checks below are exact, case-sensitive string compares against "Player1" to
		// "Player12". Renaming the object in the scene, or the "(Clone)" suffix Unity adds to
		// instantiated copies, drops it into the final else.
		playerObject = this.gameObject.name;
		
		// Player1 block. Every training branch here reads a zone...Time1 field and a player1 stat
		// value, then calls p1milestoneCalc. Players 2 to 5 repeat this table of display codes
		// line for line with their own suffix. A display code added or changed here must therefore
		// be repeated in all five blocks to behave the same for every player.
		if (playerObject == "Player1") 
		{	
			// Index 0 is the recovery path. It hides and empties the bar and takes its countdown
			// from the energy side instead of a zone cap. timeTrained, trainingValue and
			// timePercent are not written here, so they still hold the last training branch's
			// values.
			if(TrainingManager.player1DisplayIndx == 0)
			{
				// The object is hidden and its text is also cleared. A later 91012 call touches
				// neither, so after recovery the bar stays hidden with an empty label until a
				// training branch turns it back on.
				TrainingBarObject.SetActive(false);
				TrainingBarText.text = string.Empty;	
				// This branch sets recoveryOn to 1, together with screenIndx 2 on the next line.
				// The pair of values 1 and 2 is produced by this branch alone.
				recoveryOn = 1;
				screenIndx = 2;
				// Unlike the training branches, no subtraction is done here: the recovery time
				// left is stored as it stands when this method runs. It is not read again until
				// the next call.
				timeLeft = playerTapEnergy.recoveryTimeLeft;
			}
			
			else if(TrainingManager.player1DisplayIndx == 91012)
			{
				// Display code 91012 changes only screenIndx, to 1. The bar's active state and
				// text, timeLeft and the training fields all stay as the previous call left them,
				// so what the bar shows here depends on the branch taken last time.
				screenIndx = 1;
			}
			
			else if(TrainingManager.player1DisplayIndx == 1111)
			{
				// The training codes follow a pattern that can be read from the branches. The
				// first digit picks the stat: 1 reception, 2 extra point, 3 field goal, 4 passing
				// touchdown, 5 rushing yard. The third digit picks the zone: 1 zone7a, 2 zone8a, 3
				// zone9a, 4 zone10a. For receptions only, the second digit picks the divisor: 1
				// gives 480, 2 gives 600, 3 gives 960. For example, 1321 means reception, zone8a,
				// divisor 960.
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				// The per-player zone time is read once into timeTrained. Both the countdown and
				// the fraction below are derived from it, so it has to be assigned before either
				// of them.
				timeTrained = TrainingManager.zone7aTime1;
				// Counts down toward the zone's milestone cap. The cap is a single
				// PlayerStadiumManager field, the same for every player. Example: a cap of 480 and
				// timeTrained 300 give 180. Nothing clamps the result, so timeTrained 500 against
				// that cap gives -20.
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				// The label set above and this stat field are chosen together. Changing which stat
				// a code stands for means editing both lines, or the text and the value will
				// disagree.
				trainingValue = TrainingManager.player1RecepValue;
				// The fraction divides by the literal 480, not by the milestone cap. If the cap is
				// not 480, timeLeft reaching 0 and timePercent reaching 1 happen at different
				// times. Example: timeTrained 240 gives 0.5. The float literal keeps this a
				// floating-point division even if timeTrained holds whole numbers.
				timePercent = (timeTrained/480f);
				// Called last, after timeTrained, timeLeft, trainingValue and timePercent all hold
				// this code's values. Every training branch in the method keeps this same order.
				p1milestoneCalc();
			}
			
			else if(TrainingManager.player1DisplayIndx == 1211)
			{
				// Code 1211 uses the same reception stat and zone7a time as 1111. Only the divisor
				// changes, to 600.
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone7aTime1;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player1RecepValue;
				// Example: timeTrained 240 over 600 gives 0.4, where code 1111 gives 0.5 for the
				// same time. Both codes still show the same timeLeft, because the cap does not
				// depend on the tier.
				timePercent = (timeTrained/600f);
				p1milestoneCalc();
			}
			
			else if(TrainingManager.player1DisplayIndx == 1311)
			{
				// Code 1311 is the third reception tier on zone7a and has the largest divisor,
				// 960.
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone7aTime1;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player1RecepValue;
				// Example: timeTrained 240 gives 0.25. timePercent reaches 1 only at timeTrained
				// 960, whatever the zone7a cap used for timeLeft.
				timePercent = (timeTrained/960f);
				p1milestoneCalc();
			}
			
			else if(TrainingManager.player1DisplayIndx == 2111)
			{
				// Code 2111 switches the label and the stat to extra point and uses the smallest
				// divisor in the table, 120.
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER EXTRA POINT:";	
				timeTrained = TrainingManager.zone7aTime1;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player1xpValue;
				// With divisor 120 the fraction passes 1 early: timeTrained 60 gives 0.5, and
				// timeTrained 240 gives 2.0. No clamp is applied here.
				timePercent = (timeTrained/120f);
				p1milestoneCalc();	
			}
			
			else if(TrainingManager.player1DisplayIndx == 3111)
			{
				// Code 3111: field-goal stat on zone7a time, with divisor 480.
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER FIELD GOAL:";	
				timeTrained = TrainingManager.zone7aTime1;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				// Codes 3111, 4111 and 5111 share the zone7a time, the zone7a cap and the 480
				// divisor. Their only differences are the label and the stat field, such as this
				// one.
				trainingValue = TrainingManager.player1fgValue;
				timePercent = (timeTrained/480f);
				p1milestoneCalc();
			}
			
			else if(TrainingManager.player1DisplayIndx == 4111)
			{
				// Code 4111: passing-touchdown stat on zone7a time, with divisor 480.
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER PASSING TOUCHDOWN:";	
				timeTrained = TrainingManager.zone7aTime1;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				// The stat field is player1ptValue, matching the passing-touchdown label above.
				// With the same time and divisor as 3111, this field is what tells the two codes
				// apart.
				trainingValue = TrainingManager.player1ptValue;
 				timePercent = (timeTrained/480f);
				 p1milestoneCalc();
			}
			
			else if(TrainingManager.player1DisplayIndx == 5111)
			{
				// Code 5111 closes the zone7a group: rushing-yard stat, divisor 480. The next
				// group changes only the zone.
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RUSHING YARD:";	
				timeTrained = TrainingManager.zone7aTime1;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player1ryValue;
				timePercent = (timeTrained/480f);
				p1milestoneCalc();
			}	
				
				
			else if(TrainingManager.player1DisplayIndx == 1121)
			{
				// Codes ending in 21 move both the time (zone8aTime1) and the cap
				// (zone8aMilestoneCap) to zone8a. Stats and divisors repeat the zone7a group one
				// for one, so 1121 here matches 1111 except for the zone.
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone8aTime1;
				// The cap and the time both come from zone8a, so each countdown stays within one
				// zone. If one of the two lines were changed alone, the countdown would mix two
				// zones.
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player1RecepValue;
				timePercent = (timeTrained/480f);
				p1milestoneCalc();
			}
			
			else if(TrainingManager.player1DisplayIndx == 1221)
			{
				// Code 1221: zone8a reception at divisor 600. Example: timeTrained 300 gives 0.5.
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone8aTime1;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player1RecepValue;
				timePercent = (timeTrained/600f);
				p1milestoneCalc();
			}
			
			else if(TrainingManager.player1DisplayIndx == 1321)
			{
				// Code 1321: zone8a reception at divisor 960. Example: timeTrained 480 gives 0.5.
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone8aTime1;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player1RecepValue;
				timePercent = (timeTrained/960f);
				p1milestoneCalc();
			}
			
			else if(TrainingManager.player1DisplayIndx == 2121)
			{
				// Code 2121: zone8a extra point at divisor 120. Example: timeTrained 90 gives
				// 0.75.
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER EXTRA POINT:";	
				timeTrained = TrainingManager.zone8aTime1;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player1xpValue;
				timePercent = (timeTrained/120f);
				p1milestoneCalc();	
			}
			
			else if(TrainingManager.player1DisplayIndx == 3121)
			{
				// Code 3121: zone8a field goal at divisor 480.
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER FIELD GOAL:";	
				timeTrained = TrainingManager.zone8aTime1;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player1fgValue;
				timePercent = (timeTrained/480f);
				p1milestoneCalc();
			}
			
			else if(TrainingManager.player1DisplayIndx == 4121)
			{
				// Code 4121: zone8a passing touchdown at divisor 480.
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER PASSING TOUCHDOWN:";	
				timeTrained = TrainingManager.zone8aTime1;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player1ptValue;
 				timePercent = (timeTrained/480f);
				 p1milestoneCalc();
			}
			
			else if(TrainingManager.player1DisplayIndx == 5121)
			{
				// Code 5121: zone8a rushing yard at divisor 480. This ends the zone8a group.
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RUSHING YARD:";	
				timeTrained = TrainingManager.zone8aTime1;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player1ryValue;
				timePercent = (timeTrained/480f);
				p1milestoneCalc();
			}	
				
				
			else if(TrainingManager.player1DisplayIndx == 1131)
			{
				// Codes ending in 31 read zone9aTime1 and zone9aMilestoneCap. Labels, stats and
				// divisors match the two groups above.
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone9aTime1;
				// Example: a zone9a cap of 600 and timeTrained 450 give timeLeft 150, while the
				// 480 divisor below gives timePercent 0.9375.
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player1RecepValue;
				timePercent = (timeTrained/480f);
				p1milestoneCalc();
			}
			
			else if(TrainingManager.player1DisplayIndx == 1231)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone9aTime1;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player1RecepValue;
				timePercent = (timeTrained/600f);
				p1milestoneCalc();
			}
			
			else if(TrainingManager.player1DisplayIndx == 1331)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone9aTime1;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player1RecepValue;
				// Code 1331 again uses 960. With the same timeTrained 450, timePercent is about
				// 0.469 while timeLeft is still measured against the zone9a cap.
				timePercent = (timeTrained/960f);
				p1milestoneCalc();
			}
			
			else if(TrainingManager.player1DisplayIndx == 2131)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER EXTRA POINT:";	
				timeTrained = TrainingManager.zone9aTime1;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player1xpValue;
				// Extra-point code 2131 again uses 120. Example: timeTrained 150 gives 1.25, above
				// 1.
				timePercent = (timeTrained/120f);
				p1milestoneCalc();	
			}
			
			else if(TrainingManager.player1DisplayIndx == 3131)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER FIELD GOAL:";	
				timeTrained = TrainingManager.zone9aTime1;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player1fgValue;
				timePercent = (timeTrained/480f);
				p1milestoneCalc();
			}
			
			else if(TrainingManager.player1DisplayIndx == 4131)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER PASSING TOUCHDOWN:";	
				timeTrained = TrainingManager.zone9aTime1;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player1ptValue;
 				timePercent = (timeTrained/480f);
				 p1milestoneCalc();
			}
			
			else if(TrainingManager.player1DisplayIndx == 5131)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RUSHING YARD:";	
				timeTrained = TrainingManager.zone9aTime1;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player1ryValue;
				timePercent = (timeTrained/480f);
				p1milestoneCalc();
			}	
				
				
			else if(TrainingManager.player1DisplayIndx == 1141)
			{
				// Codes ending in 41 read zone10a, the last zone group. A code outside the four
				// groups, such as 1151, matches no branch. Such a code leaves every field except
				// screenIndx and recoveryOn as it was.
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone10aTime1;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player1RecepValue;
				timePercent = (timeTrained/480f);
				p1milestoneCalc();
			}
			
			else if(TrainingManager.player1DisplayIndx == 1241)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone10aTime1;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player1RecepValue;
				timePercent = (timeTrained/600f);
				p1milestoneCalc();
			}
			
			else if(TrainingManager.player1DisplayIndx == 1341)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone10aTime1;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player1RecepValue;
				// Code 1341: zone10a reception at 960. Example: timeTrained 720 gives 0.75.
				timePercent = (timeTrained/960f);
				p1milestoneCalc();
			}
			
			else if(TrainingManager.player1DisplayIndx == 2141)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER EXTRA POINT:";	
				timeTrained = TrainingManager.zone10aTime1;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player1xpValue;
				// Code 2141: zone10a extra point at 120. Example: timeTrained 30 gives 0.25.
				timePercent = (timeTrained/120f);
				p1milestoneCalc();	
			}
			
			else if(TrainingManager.player1DisplayIndx == 3141)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER FIELD GOAL:";	
				timeTrained = TrainingManager.zone10aTime1;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player1fgValue;
				timePercent = (timeTrained/480f);
				p1milestoneCalc();
			}
			
			else if(TrainingManager.player1DisplayIndx == 4141)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER PASSING TOUCHDOWN:";	
				timeTrained = TrainingManager.zone10aTime1;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player1ptValue;
 				timePercent = (timeTrained/480f);
				 p1milestoneCalc();
			}
			
			else if(TrainingManager.player1DisplayIndx == 5141)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RUSHING YARD:";	
				timeTrained = TrainingManager.zone10aTime1;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player1ryValue;
				timePercent = (timeTrained/480f);
				// This is the last Player1 branch. After it, the method returns without touching
				// the other player blocks, because the name chain is an else-if chain.
				p1milestoneCalc();
			}					
		}
		
		else if (playerObject == "Player2") 
		{
			
			// Player2 repeats the Player1 table exactly. It reads player2DisplayIndx, the
			// zone...Time2 fields and the player2 stat values, and calls p2milestoneCalc. The caps
			// are the same PlayerStadiumManager fields as for player 1, so two players in one zone
			// are measured against one shared cap.
			if(TrainingManager.player2DisplayIndx == 0)
			{
				TrainingBarObject.SetActive(false);
				// Cleared for the same reason as in the Player1 block: a later 91012 call leaves
				// the bar hidden and blank.
				TrainingBarText.text = string.Empty;
				recoveryOn = 1;
				screenIndx = 2;
				// Every player's recovery branch reads the same recoveryTimeLeft, so recovery
				// timeLeft is not kept per player in this method.
				timeLeft = playerTapEnergy.recoveryTimeLeft;
			}
			
			else if(TrainingManager.player2DisplayIndx == 91012)
			{
				// As for player 1, only screenIndx changes; every other field keeps its last
				// value.
				screenIndx = 1;
			}
			
			else if(TrainingManager.player2DisplayIndx == 1111)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				// zone7aTime2 is player 2's own time in zone7a. Example: zone7aTime1 at 100 and
				// zone7aTime2 at 300 give the two players 0.2083 and 0.625 on code 1111.
				timeTrained = TrainingManager.zone7aTime2;
				// The same zone7a cap as player 1. Example: a cap of 480 gives player 2 a timeLeft
				// of 180 at timeTrained 300.
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player2RecepValue;
				timePercent = (timeTrained/480f);
				p2milestoneCalc();
			}
			
			else if(TrainingManager.player2DisplayIndx == 1211)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone7aTime2;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player2RecepValue;
				// Code 1211 for player 2. Example: timeTrained 300 gives 0.5.
				timePercent = (timeTrained/600f);
				p2milestoneCalc();
			}
			
			else if(TrainingManager.player2DisplayIndx == 1311)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone7aTime2;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player2RecepValue;
				timePercent = (timeTrained/960f);
				p2milestoneCalc();
			}
			
			else if(TrainingManager.player2DisplayIndx == 2111)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER EXTRA POINT:";	
				timeTrained = TrainingManager.zone7aTime2;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player2xpValue;
				// Code 2111 for player 2 uses the 120 divisor. Example: timeTrained 90 gives 0.75.
				timePercent = (timeTrained/120f);
				p2milestoneCalc();	
			}
			
			else if(TrainingManager.player2DisplayIndx == 3111)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER FIELD GOAL:";	
				timeTrained = TrainingManager.zone7aTime2;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player2fgValue;
				timePercent = (timeTrained/480f);
				p2milestoneCalc();
			}
			
			else if(TrainingManager.player2DisplayIndx == 4111)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER PASSING TOUCHDOWN:";	
				timeTrained = TrainingManager.zone7aTime2;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player2ptValue;
 				timePercent = (timeTrained/480f);
				 p2milestoneCalc();
			}
			
			else if(TrainingManager.player2DisplayIndx == 5111)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RUSHING YARD:";	
				timeTrained = TrainingManager.zone7aTime2;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player2ryValue;
				timePercent = (timeTrained/480f);
				p2milestoneCalc();
			}	
				
				
			else if(TrainingManager.player2DisplayIndx == 1121)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				// Player 2's zone8a group. Time and cap switch together to zone8a, with the same
				// stat and divisor order as the zone7a group.
				timeTrained = TrainingManager.zone8aTime2;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player2RecepValue;
				timePercent = (timeTrained/480f);
				p2milestoneCalc();
			}
			
			else if(TrainingManager.player2DisplayIndx == 1221)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone8aTime2;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player2RecepValue;
				timePercent = (timeTrained/600f);
				p2milestoneCalc();
			}
			
			else if(TrainingManager.player2DisplayIndx == 1321)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone8aTime2;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player2RecepValue;
				// Code 1321 for player 2. Example: timeTrained 240 gives 0.25.
				timePercent = (timeTrained/960f);
				p2milestoneCalc();
			}
			
			else if(TrainingManager.player2DisplayIndx == 2121)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER EXTRA POINT:";	
				timeTrained = TrainingManager.zone8aTime2;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player2xpValue;
				timePercent = (timeTrained/120f);
				p2milestoneCalc();	
			}
			
			else if(TrainingManager.player2DisplayIndx == 3121)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER FIELD GOAL:";	
				timeTrained = TrainingManager.zone8aTime2;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player2fgValue;
				timePercent = (timeTrained/480f);
				p2milestoneCalc();
			}
			
			else if(TrainingManager.player2DisplayIndx == 4121)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER PASSING TOUCHDOWN:";	
				timeTrained = TrainingManager.zone8aTime2;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player2ptValue;
 				timePercent = (timeTrained/480f);
				 p2milestoneCalc();
			}
			
			else if(TrainingManager.player2DisplayIndx == 5121)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RUSHING YARD:";	
				timeTrained = TrainingManager.zone8aTime2;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player2ryValue;
				timePercent = (timeTrained/480f);
				p2milestoneCalc();
			}	
				
				
			else if(TrainingManager.player2DisplayIndx == 1131)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				// Player 2's zone9a group reads zone9aTime2 and the shared zone9a cap.
				timeTrained = TrainingManager.zone9aTime2;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player2RecepValue;
				timePercent = (timeTrained/480f);
				p2milestoneCalc();
			}
			
			else if(TrainingManager.player2DisplayIndx == 1231)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone9aTime2;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player2RecepValue;
				timePercent = (timeTrained/600f);
				p2milestoneCalc();
			}
			
			else if(TrainingManager.player2DisplayIndx == 1331)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone9aTime2;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player2RecepValue;
				timePercent = (timeTrained/960f);
				p2milestoneCalc();
			}
			
			else if(TrainingManager.player2DisplayIndx == 2131)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER EXTRA POINT:";	
				timeTrained = TrainingManager.zone9aTime2;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player2xpValue;
				// Code 2131 for player 2. The fraction can pass 1 once timeTrained is above 120.
				timePercent = (timeTrained/120f);
				p2milestoneCalc();	
			}
			
			else if(TrainingManager.player2DisplayIndx == 3131)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER FIELD GOAL:";	
				timeTrained = TrainingManager.zone9aTime2;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player2fgValue;
				timePercent = (timeTrained/480f);
				p2milestoneCalc();
			}
			
			else if(TrainingManager.player2DisplayIndx == 4131)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER PASSING TOUCHDOWN:";	
				timeTrained = TrainingManager.zone9aTime2;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player2ptValue;
 				timePercent = (timeTrained/480f);
				 p2milestoneCalc();
			}
			
			else if(TrainingManager.player2DisplayIndx == 5131)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RUSHING YARD:";	
				timeTrained = TrainingManager.zone9aTime2;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player2ryValue;
				timePercent = (timeTrained/480f);
				p2milestoneCalc();
			}	
				
				
			else if(TrainingManager.player2DisplayIndx == 1141)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				// Player 2's zone10a group, the last one for this player.
				timeTrained = TrainingManager.zone10aTime2;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player2RecepValue;
				timePercent = (timeTrained/480f);
				p2milestoneCalc();
			}
			
			else if(TrainingManager.player2DisplayIndx == 1241)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone10aTime2;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player2RecepValue;
				timePercent = (timeTrained/600f);
				p2milestoneCalc();
			}
			
			else if(TrainingManager.player2DisplayIndx == 1341)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone10aTime2;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player2RecepValue;
				timePercent = (timeTrained/960f);
				p2milestoneCalc();
			}
			
			else if(TrainingManager.player2DisplayIndx == 2141)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER EXTRA POINT:";	
				timeTrained = TrainingManager.zone10aTime2;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player2xpValue;
				timePercent = (timeTrained/120f);
				p2milestoneCalc();	
			}
			
			else if(TrainingManager.player2DisplayIndx == 3141)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER FIELD GOAL:";	
				timeTrained = TrainingManager.zone10aTime2;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player2fgValue;
				timePercent = (timeTrained/480f);
				p2milestoneCalc();
			}
			
			else if(TrainingManager.player2DisplayIndx == 4141)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER PASSING TOUCHDOWN:";	
				timeTrained = TrainingManager.zone10aTime2;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player2ptValue;
 				timePercent = (timeTrained/480f);
				 p2milestoneCalc();
			}
			
			else if(TrainingManager.player2DisplayIndx == 5141)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RUSHING YARD:";	
				timeTrained = TrainingManager.zone10aTime2;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player2ryValue;
				timePercent = (timeTrained/480f);
				// Ends the Player2 table. Unmatched codes fall through with only screenIndx and
				// recoveryOn reset.
				p2milestoneCalc();
			}					
		}
		
		else if (playerObject == "Player3") 
		{
			
			// Player3 repeats the same table with player3DisplayIndx, the zone...Time3 fields, the
			// player3 stat values and p3milestoneCalc.
			if(TrainingManager.player3DisplayIndx == 0)
			{
				TrainingBarObject.SetActive(false);
				TrainingBarText.text = string.Empty;		
				recoveryOn = 1;
				screenIndx = 2;
				// Recovery timeLeft for player 3 comes from the same shared recoveryTimeLeft as
				// for every other player.
				timeLeft = playerTapEnergy.recoveryTimeLeft;
			}
			
			else if(TrainingManager.player3DisplayIndx == 91012)
			{
				// Screen-only switch for player 3. The bar and all the numbers stay as they were.
				screenIndx = 1;
			}
			
			else if(TrainingManager.player3DisplayIndx == 1111)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				// Player 3's zone7a time. It feeds both the countdown against the shared zone7a
				// cap and the fraction over 480.
				timeTrained = TrainingManager.zone7aTime3;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player3RecepValue;
				timePercent = (timeTrained/480f);
				p3milestoneCalc();
			}
			
			else if(TrainingManager.player3DisplayIndx == 1211)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone7aTime3;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player3RecepValue;
				// Code 1211 for player 3. Example: timeTrained 150 gives 0.25.
				timePercent = (timeTrained/600f);
				p3milestoneCalc();
			}
			
			else if(TrainingManager.player3DisplayIndx == 1311)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone7aTime3;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player3RecepValue;
				timePercent = (timeTrained/960f);
				p3milestoneCalc();
			}
			
			else if(TrainingManager.player3DisplayIndx == 2111)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER EXTRA POINT:";	
				timeTrained = TrainingManager.zone7aTime3;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player3xpValue;
				// Code 2111 for player 3. Example: timeTrained 150 gives 1.25, with no clamp
				// applied.
				timePercent = (timeTrained/120f);
				p3milestoneCalc();	
			}
			
			else if(TrainingManager.player3DisplayIndx == 3111)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER FIELD GOAL:";	
				timeTrained = TrainingManager.zone7aTime3;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player3fgValue;
				timePercent = (timeTrained/480f);
				p3milestoneCalc();
			}
			
			else if(TrainingManager.player3DisplayIndx == 4111)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER PASSING TOUCHDOWN:";	
				timeTrained = TrainingManager.zone7aTime3;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player3ptValue;
 				timePercent = (timeTrained/480f);
				 p3milestoneCalc();
			}
			
			else if(TrainingManager.player3DisplayIndx == 5111)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RUSHING YARD:";	
				timeTrained = TrainingManager.zone7aTime3;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player3ryValue;
				timePercent = (timeTrained/480f);
				p3milestoneCalc();
			}	
				
				
			else if(TrainingManager.player3DisplayIndx == 1121)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				// Player 3's zone8a group: zone8aTime3 paired with zone8aMilestoneCap.
				timeTrained = TrainingManager.zone8aTime3;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player3RecepValue;
				timePercent = (timeTrained/480f);
				p3milestoneCalc();
			}
			
			else if(TrainingManager.player3DisplayIndx == 1221)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone8aTime3;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player3RecepValue;
				timePercent = (timeTrained/600f);
				p3milestoneCalc();
			}
			
			else if(TrainingManager.player3DisplayIndx == 1321)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone8aTime3;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player3RecepValue;
				// Code 1321 for player 3. Example: timeTrained 960 gives exactly 1.0.
				timePercent = (timeTrained/960f);
				p3milestoneCalc();
			}
			
			else if(TrainingManager.player3DisplayIndx == 2121)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER EXTRA POINT:";	
				timeTrained = TrainingManager.zone8aTime3;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player3xpValue;
				timePercent = (timeTrained/120f);
				p3milestoneCalc();	
			}
			
			else if(TrainingManager.player3DisplayIndx == 3121)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER FIELD GOAL:";	
				timeTrained = TrainingManager.zone8aTime3;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player3fgValue;
				timePercent = (timeTrained/480f);
				p3milestoneCalc();
			}
			
			else if(TrainingManager.player3DisplayIndx == 4121)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER PASSING TOUCHDOWN:";	
				timeTrained = TrainingManager.zone8aTime3;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player3ptValue;
 				timePercent = (timeTrained/480f);
				 p3milestoneCalc();
			}
			
			else if(TrainingManager.player3DisplayIndx == 5121)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RUSHING YARD:";	
				timeTrained = TrainingManager.zone8aTime3;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player3ryValue;
				timePercent = (timeTrained/480f);
				p3milestoneCalc();
			}	
				
				
			else if(TrainingManager.player3DisplayIndx == 1131)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				// Player 3's zone9a group: zone9aTime3 paired with zone9aMilestoneCap.
				timeTrained = TrainingManager.zone9aTime3;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player3RecepValue;
				timePercent = (timeTrained/480f);
				p3milestoneCalc();
			}
			
			else if(TrainingManager.player3DisplayIndx == 1231)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone9aTime3;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player3RecepValue;
				timePercent = (timeTrained/600f);
				p3milestoneCalc();
			}
			
			else if(TrainingManager.player3DisplayIndx == 1331)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone9aTime3;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player3RecepValue;
				timePercent = (timeTrained/960f);
				p3milestoneCalc();
			}
			
			else if(TrainingManager.player3DisplayIndx == 2131)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER EXTRA POINT:";	
				timeTrained = TrainingManager.zone9aTime3;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player3xpValue;
				timePercent = (timeTrained/120f);
				p3milestoneCalc();	
			}
			
			else if(TrainingManager.player3DisplayIndx == 3131)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER FIELD GOAL:";	
				timeTrained = TrainingManager.zone9aTime3;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player3fgValue;
				timePercent = (timeTrained/480f);
				p3milestoneCalc();
			}
			
			else if(TrainingManager.player3DisplayIndx == 4131)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER PASSING TOUCHDOWN:";	
				timeTrained = TrainingManager.zone9aTime3;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player3ptValue;
 				timePercent = (timeTrained/480f);
				 p3milestoneCalc();
			}
			
			else if(TrainingManager.player3DisplayIndx == 5131)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RUSHING YARD:";	
				timeTrained = TrainingManager.zone9aTime3;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player3ryValue;
				timePercent = (timeTrained/480f);
				p3milestoneCalc();
			}	
				
				
			else if(TrainingManager.player3DisplayIndx == 1141)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				// Player 3's zone10a group: zone10aTime3 paired with zone10aMilestoneCap.
				timeTrained = TrainingManager.zone10aTime3;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player3RecepValue;
				timePercent = (timeTrained/480f);
				p3milestoneCalc();
			}
			
			else if(TrainingManager.player3DisplayIndx == 1241)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone10aTime3;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player3RecepValue;
				timePercent = (timeTrained/600f);
				p3milestoneCalc();
			}
			
			else if(TrainingManager.player3DisplayIndx == 1341)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone10aTime3;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player3RecepValue;
				timePercent = (timeTrained/960f);
				p3milestoneCalc();
			}
			
			else if(TrainingManager.player3DisplayIndx == 2141)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER EXTRA POINT:";	
				timeTrained = TrainingManager.zone10aTime3;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player3xpValue;
				// Code 2141 for player 3 again divides by 120, unlike the 480 of the other
				// non-reception stats in this zone.
				timePercent = (timeTrained/120f);
				p3milestoneCalc();	
			}
			
			else if(TrainingManager.player3DisplayIndx == 3141)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER FIELD GOAL:";	
				timeTrained = TrainingManager.zone10aTime3;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player3fgValue;
				timePercent = (timeTrained/480f);
				p3milestoneCalc();
			}
			
			else if(TrainingManager.player3DisplayIndx == 4141)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER PASSING TOUCHDOWN:";	
				timeTrained = TrainingManager.zone10aTime3;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player3ptValue;
 				timePercent = (timeTrained/480f);
				 p3milestoneCalc();
			}
			
			else if(TrainingManager.player3DisplayIndx == 5141)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RUSHING YARD:";	
				timeTrained = TrainingManager.zone10aTime3;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player3ryValue;
				timePercent = (timeTrained/480f);
				p3milestoneCalc();
			}			
		}
		
		else if (playerObject == "Player4") 
		{
			
			// Player4 uses the same table with player4DisplayIndx, the zone...Time4 fields, the
			// player4 stat values and p4milestoneCalc.
			if(TrainingManager.player4DisplayIndx == 0)
			{
				TrainingBarObject.SetActive(false);
				TrainingBarText.text = string.Empty;
				recoveryOn = 1;
				screenIndx = 2;
				// Shared recovery time, as for players 1 to 3.
				timeLeft = playerTapEnergy.recoveryTimeLeft;
			}
			
			else if(TrainingManager.player4DisplayIndx == 91012)
			{
				// Screen-only switch for player 4. Fields other than screenIndx keep their
				// previous values.
				screenIndx = 1;
			}
			
			else if(TrainingManager.player4DisplayIndx == 1111)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone7aTime4;
				// Player 4 against the shared zone7a cap. Example: cap 480 and timeTrained 480
				// give timeLeft 0.
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player4RecepValue;
				timePercent = (timeTrained/480f);
				p4milestoneCalc();
			}
			
			else if(TrainingManager.player4DisplayIndx == 1211)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone7aTime4;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player4RecepValue;
				timePercent = (timeTrained/600f);
				p4milestoneCalc();
			}
			
			else if(TrainingManager.player4DisplayIndx == 1311)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone7aTime4;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player4RecepValue;
				// Code 1311 for player 4. Example: timeTrained 480 gives 0.5, though timeLeft for
				// the same time may already be 0.
				timePercent = (timeTrained/960f);
				p4milestoneCalc();
			}
			
			else if(TrainingManager.player4DisplayIndx == 2111)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER EXTRA POINT:";	
				timeTrained = TrainingManager.zone7aTime4;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player4xpValue;
				timePercent = (timeTrained/120f);
				p4milestoneCalc();	
			}
			
			else if(TrainingManager.player4DisplayIndx == 3111)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER FIELD GOAL:";	
				timeTrained = TrainingManager.zone7aTime4;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player4fgValue;
				timePercent = (timeTrained/480f);
				p4milestoneCalc();
			}
			
			else if(TrainingManager.player4DisplayIndx == 4111)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER PASSING TOUCHDOWN:";	
				timeTrained = TrainingManager.zone7aTime4;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player4ptValue;
 				timePercent = (timeTrained/480f);
				 p4milestoneCalc();
			}
			
			else if(TrainingManager.player4DisplayIndx == 5111)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RUSHING YARD:";	
				timeTrained = TrainingManager.zone7aTime4;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player4ryValue;
				timePercent = (timeTrained/480f);
				p4milestoneCalc();
			}	
				
				
			else if(TrainingManager.player4DisplayIndx == 1121)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				// Player 4's zone8a group: zone8aTime4 paired with zone8aMilestoneCap.
				timeTrained = TrainingManager.zone8aTime4;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player4RecepValue;
				timePercent = (timeTrained/480f);
				p4milestoneCalc();
			}
			
			else if(TrainingManager.player4DisplayIndx == 1221)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone8aTime4;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player4RecepValue;
				timePercent = (timeTrained/600f);
				p4milestoneCalc();
			}
			
			else if(TrainingManager.player4DisplayIndx == 1321)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone8aTime4;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player4RecepValue;
				timePercent = (timeTrained/960f);
				p4milestoneCalc();
			}
			
			else if(TrainingManager.player4DisplayIndx == 2121)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER EXTRA POINT:";	
				timeTrained = TrainingManager.zone8aTime4;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player4xpValue;
				// Code 2121 for player 4. Example: timeTrained 60 gives 0.5.
				timePercent = (timeTrained/120f);
				p4milestoneCalc();	
			}
			
			else if(TrainingManager.player4DisplayIndx == 3121)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER FIELD GOAL:";	
				timeTrained = TrainingManager.zone8aTime4;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player4fgValue;
				timePercent = (timeTrained/480f);
				p4milestoneCalc();
			}
			
			else if(TrainingManager.player4DisplayIndx == 4121)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER PASSING TOUCHDOWN:";	
				timeTrained = TrainingManager.zone8aTime4;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player4ptValue;
 				timePercent = (timeTrained/480f);
				 p4milestoneCalc();
			}
			
			else if(TrainingManager.player4DisplayIndx == 5121)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RUSHING YARD:";	
				timeTrained = TrainingManager.zone8aTime4;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player4ryValue;
				timePercent = (timeTrained/480f);
				p4milestoneCalc();
			}	
				
				
			else if(TrainingManager.player4DisplayIndx == 1131)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				// Player 4's zone9a group: zone9aTime4 paired with zone9aMilestoneCap.
				timeTrained = TrainingManager.zone9aTime4;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player4RecepValue;
				timePercent = (timeTrained/480f);
				p4milestoneCalc();
			}
			
			else if(TrainingManager.player4DisplayIndx == 1231)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone9aTime4;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player4RecepValue;
				timePercent = (timeTrained/600f);
				p4milestoneCalc();
			}
			
			else if(TrainingManager.player4DisplayIndx == 1331)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone9aTime4;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player4RecepValue;
				timePercent = (timeTrained/960f);
				p4milestoneCalc();
			}
			
			else if(TrainingManager.player4DisplayIndx == 2131)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER EXTRA POINT:";	
				timeTrained = TrainingManager.zone9aTime4;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player4xpValue;
				timePercent = (timeTrained/120f);
				p4milestoneCalc();	
			}
			
			else if(TrainingManager.player4DisplayIndx == 3131)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER FIELD GOAL:";	
				timeTrained = TrainingManager.zone9aTime4;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player4fgValue;
				timePercent = (timeTrained/480f);
				p4milestoneCalc();
			}
			
			else if(TrainingManager.player4DisplayIndx == 4131)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER PASSING TOUCHDOWN:";	
				timeTrained = TrainingManager.zone9aTime4;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player4ptValue;
 				timePercent = (timeTrained/480f);
				 p4milestoneCalc();
			}
			
			else if(TrainingManager.player4DisplayIndx == 5131)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RUSHING YARD:";	
				timeTrained = TrainingManager.zone9aTime4;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player4ryValue;
				timePercent = (timeTrained/480f);
				p4milestoneCalc();
			}	
				
				
			else if(TrainingManager.player4DisplayIndx == 1141)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				// Player 4's zone10a group: zone10aTime4 paired with zone10aMilestoneCap.
				timeTrained = TrainingManager.zone10aTime4;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player4RecepValue;
				timePercent = (timeTrained/480f);
				p4milestoneCalc();
			}
			
			else if(TrainingManager.player4DisplayIndx == 1241)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone10aTime4;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player4RecepValue;
				timePercent = (timeTrained/600f);
				p4milestoneCalc();
			}
			
			else if(TrainingManager.player4DisplayIndx == 1341)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone10aTime4;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player4RecepValue;
				timePercent = (timeTrained/960f);
				p4milestoneCalc();
			}
			
			else if(TrainingManager.player4DisplayIndx == 2141)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER EXTRA POINT:";	
				timeTrained = TrainingManager.zone10aTime4;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player4xpValue;
				timePercent = (timeTrained/120f);
				p4milestoneCalc();	
			}
			
			else if(TrainingManager.player4DisplayIndx == 3141)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER FIELD GOAL:";	
				timeTrained = TrainingManager.zone10aTime4;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player4fgValue;
				timePercent = (timeTrained/480f);
				p4milestoneCalc();
			}
			
			else if(TrainingManager.player4DisplayIndx == 4141)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER PASSING TOUCHDOWN:";	
				timeTrained = TrainingManager.zone10aTime4;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player4ptValue;
 				timePercent = (timeTrained/480f);
				 p4milestoneCalc();
			}
			
			else if(TrainingManager.player4DisplayIndx == 5141)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RUSHING YARD:";	
				timeTrained = TrainingManager.zone10aTime4;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player4ryValue;
				timePercent = (timeTrained/480f);
				// Ends the Player4 table.
				p4milestoneCalc();
			}				
		}
		
		else if (playerObject == "Player5") 
		{
			
			// Player5 is the last block that shows training data. It reads player5DisplayIndx, the
			// zone...Time5 fields and the player5 stat values, and calls p5milestoneCalc.
			if(TrainingManager.player5DisplayIndx == 0)
			{
				TrainingBarObject.SetActive(false);
				TrainingBarText.text = string.Empty;				
				recoveryOn = 1;
				screenIndx = 2;
				// Shared recovery time, as for every other player.
				timeLeft = playerTapEnergy.recoveryTimeLeft;
			}
			
			else if(TrainingManager.player5DisplayIndx == 91012)
			{
				// Screen-only switch for player 5.
				screenIndx = 1;
			}
			
			else if(TrainingManager.player5DisplayIndx == 1111)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				// Player 5's zone7a time. Example: timeTrained 120 gives 0.25 over 480 and 1.0 on
				// the extra-point code 2111.
				timeTrained = TrainingManager.zone7aTime5;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player5RecepValue;
				timePercent = (timeTrained/480f);
				p5milestoneCalc();
			}
			
			else if(TrainingManager.player5DisplayIndx == 1211)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone7aTime5;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player5RecepValue;
				// Code 1211 for player 5. Example: timeTrained 120 gives 0.2.
				timePercent = (timeTrained/600f);
				p5milestoneCalc();
			}
			
			else if(TrainingManager.player5DisplayIndx == 1311)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone7aTime5;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player5RecepValue;
				timePercent = (timeTrained/960f);
				p5milestoneCalc();
			}
			
			else if(TrainingManager.player5DisplayIndx == 2111)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER EXTRA POINT:";	
				timeTrained = TrainingManager.zone7aTime5;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player5xpValue;
				timePercent = (timeTrained/120f);
				p5milestoneCalc();	
			}
			
			else if(TrainingManager.player5DisplayIndx == 3111)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER FIELD GOAL:";	
				timeTrained = TrainingManager.zone7aTime5;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player5fgValue;
				timePercent = (timeTrained/480f);
				p5milestoneCalc();
			}
			
			else if(TrainingManager.player5DisplayIndx == 4111)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER PASSING TOUCHDOWN:";	
				timeTrained = TrainingManager.zone7aTime5;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player5ptValue;
 				timePercent = (timeTrained/480f);
				 p5milestoneCalc();
			}
			
			else if(TrainingManager.player5DisplayIndx == 5111)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RUSHING YARD:";	
				timeTrained = TrainingManager.zone7aTime5;
				timeLeft = PlayerStadiumManager.zone7aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player5ryValue;
				timePercent = (timeTrained/480f);
				p5milestoneCalc();
			}	
			
			
			else if(TrainingManager.player5DisplayIndx == 1121)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				// Player 5's zone8a group: zone8aTime5 paired with zone8aMilestoneCap.
				timeTrained = TrainingManager.zone8aTime5;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player5RecepValue;
				timePercent = (timeTrained/480f);
				p5milestoneCalc();
			}
			
			else if(TrainingManager.player5DisplayIndx == 1221)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone8aTime5;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player5RecepValue;
				timePercent = (timeTrained/600f);
				p5milestoneCalc();
			}
			
			else if(TrainingManager.player5DisplayIndx == 1321)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone8aTime5;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player5RecepValue;
				timePercent = (timeTrained/960f);
				p5milestoneCalc();
			}
			
			else if(TrainingManager.player5DisplayIndx == 2121)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER EXTRA POINT:";	
				timeTrained = TrainingManager.zone8aTime5;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player5xpValue;
				timePercent = (timeTrained/120f);
				p5milestoneCalc();	
			}
			
			else if(TrainingManager.player5DisplayIndx == 3121)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER FIELD GOAL:";	
				timeTrained = TrainingManager.zone8aTime5;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player5fgValue;
				timePercent = (timeTrained/480f);
				p5milestoneCalc();
			}
			
			else if(TrainingManager.player5DisplayIndx == 4121)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER PASSING TOUCHDOWN:";	
				timeTrained = TrainingManager.zone8aTime5;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player5ptValue;
 				timePercent = (timeTrained/480f);
				 p5milestoneCalc();
			}
			
			else if(TrainingManager.player5DisplayIndx == 5121)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RUSHING YARD:";	
				timeTrained = TrainingManager.zone8aTime5;
				timeLeft = PlayerStadiumManager.zone8aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player5ryValue;
				timePercent = (timeTrained/480f);
				p5milestoneCalc();
			}	
			
			
			else if(TrainingManager.player5DisplayIndx == 1131)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				// Player 5's zone9a group: zone9aTime5 paired with zone9aMilestoneCap.
				timeTrained = TrainingManager.zone9aTime5;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player5RecepValue;
				timePercent = (timeTrained/480f);
				p5milestoneCalc();
			}
			
			else if(TrainingManager.player5DisplayIndx == 1231)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone9aTime5;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player5RecepValue;
				timePercent = (timeTrained/600f);
				p5milestoneCalc();
			}
			
			else if(TrainingManager.player5DisplayIndx == 1331)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone9aTime5;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player5RecepValue;
				timePercent = (timeTrained/960f);
				p5milestoneCalc();
			}
			
			else if(TrainingManager.player5DisplayIndx == 2131)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER EXTRA POINT:";	
				timeTrained = TrainingManager.zone9aTime5;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player5xpValue;
				timePercent = (timeTrained/120f);
				p5milestoneCalc();	
			}
			
			else if(TrainingManager.player5DisplayIndx == 3131)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER FIELD GOAL:";	
				timeTrained = TrainingManager.zone9aTime5;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player5fgValue;
				timePercent = (timeTrained/480f);
				p5milestoneCalc();
			}
			
			else if(TrainingManager.player5DisplayIndx == 4131)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER PASSING TOUCHDOWN:";	
				timeTrained = TrainingManager.zone9aTime5;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player5ptValue;
 				timePercent = (timeTrained/480f);
				 p5milestoneCalc();
			}
			
			else if(TrainingManager.player5DisplayIndx == 5131)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RUSHING YARD:";	
				timeTrained = TrainingManager.zone9aTime5;
				timeLeft = PlayerStadiumManager.zone9aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player5ryValue;
				timePercent = (timeTrained/480f);
				p5milestoneCalc();
			}	
			
			
			else if(TrainingManager.player5DisplayIndx == 1141)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				// Player 5's zone10a group: zone10aTime5 paired with zone10aMilestoneCap.
				timeTrained = TrainingManager.zone10aTime5;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player5RecepValue;
				timePercent = (timeTrained/480f);
				p5milestoneCalc();
			}
			
			else if(TrainingManager.player5DisplayIndx == 1241)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone10aTime5;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player5RecepValue;
				timePercent = (timeTrained/600f);
				p5milestoneCalc();
			}
			
			else if(TrainingManager.player5DisplayIndx == 1341)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RECEPTION:";	
				timeTrained = TrainingManager.zone10aTime5;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player5RecepValue;
				// Code 1341 for player 5. Example: timeTrained 96 gives 0.1.
				timePercent = (timeTrained/960f);
				p5milestoneCalc();
			}
			
			else if(TrainingManager.player5DisplayIndx == 2141)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER EXTRA POINT:";	
				timeTrained = TrainingManager.zone10aTime5;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player5xpValue;
				timePercent = (timeTrained/120f);
				p5milestoneCalc();	
			}
			
			else if(TrainingManager.player5DisplayIndx == 3141)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER FIELD GOAL:";	
				timeTrained = TrainingManager.zone10aTime5;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player5fgValue;
				timePercent = (timeTrained/480f);
				p5milestoneCalc();
			}
			
			else if(TrainingManager.player5DisplayIndx == 4141)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER PASSING TOUCHDOWN:";	
				timeTrained = TrainingManager.zone10aTime5;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player5ptValue;
 				timePercent = (timeTrained/480f);
				 p5milestoneCalc();
			}
			
			else if(TrainingManager.player5DisplayIndx == 5141)
			{
				TrainingBarObject.SetActive(true);
				TrainingBarText.text = "TRAINING POINTS PER RUSHING YARD:";	
				timeTrained = TrainingManager.zone10aTime5;
				timeLeft = PlayerStadiumManager.zone10aMilestoneCap - timeTrained;
				trainingValue = TrainingManager.player5ryValue;
				timePercent = (timeTrained/480f);
				// Last training branch in the method.
				p5milestoneCalc();
			}			
		}
		
		else if ((playerObject == "Player6") || (playerObject == "Player7") || (playerObject == "Player8") || (playerObject == "Player9") || (playerObject == "Player10") || (playerObject == "Player11") || (playerObject == "Player12")) {
		} else {
			// Reached only for names other than Player1 to Player12. Player6 to Player12 take the
			// empty branch just above. Like this path, that branch ends with screenIndx 0 and
			// recoveryOn 0 and changes nothing else; this path only adds the log line.
			Debug.Log("this broke");
		}
	}
}
