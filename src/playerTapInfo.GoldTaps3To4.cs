/*
 * Lets a tap on the Player3 or Player4 object spend gold cards to reset one of four zone timers in
 * TimerMaster that both players share. Each handler checks the object's name, then reads that
 * player's display index from TrainingManager. Index 0 turns on the grey card, and each of 28
 * listed codes picks zone 7a, 8a, 9a or 10a by its last two digits (11, 21, 31 or 41). A zone is
 * charged only when the static gold count covers its start cost and that player's energy is
 * strictly above the zone's milestone cap; the cost then comes out of ZoneManager and the zone's
 * timerStoped field is set to 0. Both handlers then save the gold and diamond counts to
 * PlayerPrefs and call BackupProfileData.backup on every path, including those that changed
 * nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Util;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;
using Sfs2X.Exceptions;
using Sfs2X.Requests;
using Sfs2X.Logging;
using UnityEngine.EventSystems;

public partial class playerTapInfo : MonoBehaviour, IPointerClickHandler {
	/// <summary>
	/// Handler for the Player3 object. Everything it reads and writes lives in static fields on
	/// other classes, so the only instance data it uses are this object's name, the playerObject
	/// field and greycard.
	/// </summary>
	public void startTrainTimer3() 
	{
		// greyCardButton runs before any name or index check, so it runs on every call, even when
		// the object is not Player3.
		greyCardButton ();
		
		// Stores the GameObject name in playerObject; the field is overwritten here on each call,
		// so it holds the name from the most recent handler call on this instance.
		playerObject = gameObject.name.ToString ();
		// The comparison is exact and case-sensitive. For any other name the whole branch is
		// skipped, but the save and backup below still run and write back the unchanged counts.
		if (playerObject == "Player3") {

			// Only index 0 shows the grey card. A value that is neither 0 nor one of the 28 codes
			// below matches no branch and leaves gold and timers unchanged.
			if (TrainingManager.player3DisplayIndx == 0) {
				// The grey card is switched on here; this method has no path that switches it off
				// again.
				greycard.SetActive (true);
			} else if (TrainingManager.player3DisplayIndx == 1111) {
				// Both conditions must hold. The gold check is inclusive: with a cost of 5 and 5
				// cards it passes and leaves 0. The energy check is strict: energy 30 with a cap
				// of 30 fails, so no gold is taken. Example: cost 5, gold 12, energy 40, cap 30
				// leaves gold at 7 and timerStoped7a at 0.
				if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player3EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap) {
					// The deduction only happens after the check above, so with a non-negative
					// cost the gold count cannot drop below zero on this line.
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;
					// timerStoped7a is a static field shared by both handlers, so a Player4
					// purchase in zone 7a writes this same field and takes gold again from the
					// same pool.
					TimerMaster.timerStoped7a = 0;
				}
			} else if (TrainingManager.player3DisplayIndx == 1211) {
				// The branches for 1211, 1311, 2111, 3111, 4111 and 5111 repeat the 1111 branch
				// word for word. A change to the zone 7a rule has to be made in all seven branches
				// here and again in startTrainTimer4.
				if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player3EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;
					TimerMaster.timerStoped7a = 0;
				}
			} else if (TrainingManager.player3DisplayIndx == 1311) {
				if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player3EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;
					TimerMaster.timerStoped7a = 0;
				}
			} else if (TrainingManager.player3DisplayIndx == 2111) {
				if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player3EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;
					TimerMaster.timerStoped7a = 0;
				}
			} else if (TrainingManager.player3DisplayIndx == 3111) {
				if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player3EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;
					TimerMaster.timerStoped7a = 0;
				}
			} else if (TrainingManager.player3DisplayIndx == 4111) {
				if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player3EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;
					TimerMaster.timerStoped7a = 0;
				}
			} else if (TrainingManager.player3DisplayIndx == 5111) {
				if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player3EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;
					TimerMaster.timerStoped7a = 0;
				}

			} else if (TrainingManager.player3DisplayIndx == 1121) {
				// The listed codes ending in 21 use the zone 8a cost, cap and timer in place of
				// the zone 7a ones; the test and the deduction otherwise match the 7a branches.
				if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player3EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;
					TimerMaster.timerStoped8a = 0;
				}
			} else if (TrainingManager.player3DisplayIndx == 1221) {
				if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player3EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;
					TimerMaster.timerStoped8a = 0;
				}
			} else if (TrainingManager.player3DisplayIndx == 1321) {
				if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player3EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;
					TimerMaster.timerStoped8a = 0;
				}
			} else if (TrainingManager.player3DisplayIndx == 2121) {
				if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player3EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;
					TimerMaster.timerStoped8a = 0;
				}
			} else if (TrainingManager.player3DisplayIndx == 3121) {
				if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player3EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;
					TimerMaster.timerStoped8a = 0;
				}
			} else if (TrainingManager.player3DisplayIndx == 4121) {
				if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player3EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;
					TimerMaster.timerStoped8a = 0;
				}
			} else if (TrainingManager.player3DisplayIndx == 5121) {
				if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player3EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;
					TimerMaster.timerStoped8a = 0;
				}

			} else if (TrainingManager.player3DisplayIndx == 1131) {
				// The listed codes ending in 31 go to zone 9a, with the same inclusive gold test
				// and strict energy test as the groups above.
				if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player3EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;
					TimerMaster.timerStoped9a = 0;
				}
			} else if (TrainingManager.player3DisplayIndx == 1231) {
				if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player3EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;
					TimerMaster.timerStoped9a = 0;
				}
			} else if (TrainingManager.player3DisplayIndx == 1331) {
				if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player3EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;
					TimerMaster.timerStoped9a = 0;
				}
			} else if (TrainingManager.player3DisplayIndx == 2131) {
				if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player3EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;
					TimerMaster.timerStoped9a = 0;
				}
			} else if (TrainingManager.player3DisplayIndx == 3131) {
				if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player3EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;
					TimerMaster.timerStoped9a = 0;
				}
			} else if (TrainingManager.player3DisplayIndx == 4131) {
				if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player3EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;
					TimerMaster.timerStoped9a = 0;
				}
			} else if (TrainingManager.player3DisplayIndx == 5131) {
				if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player3EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;
					TimerMaster.timerStoped9a = 0;
				}

			} else if (TrainingManager.player3DisplayIndx == 1141) {
				// The listed codes ending in 41 go to zone 10a. This is the last group, so any
				// other nonzero index falls through with no effect.
				if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player3EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;
					TimerMaster.timerStoped10a = 0;
				}
			} else if (TrainingManager.player3DisplayIndx == 1241) {
				if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player3EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;
					TimerMaster.timerStoped10a = 0;
				}
			} else if (TrainingManager.player3DisplayIndx == 1341) {
				if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player3EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;
					TimerMaster.timerStoped10a = 0;
				}
			} else if (TrainingManager.player3DisplayIndx == 2141) {
				if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player3EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;
					TimerMaster.timerStoped10a = 0;
				}
			} else if (TrainingManager.player3DisplayIndx == 3141) {
				if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player3EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;
					TimerMaster.timerStoped10a = 0;
				}
			} else if (TrainingManager.player3DisplayIndx == 4141) {
				if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player3EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;
					TimerMaster.timerStoped10a = 0;
				}
			} else if (TrainingManager.player3DisplayIndx == 5141) {
				if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player3EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;
					TimerMaster.timerStoped10a = 0;
				}
			}

		}


		// Runs after the branch whatever its outcome, so a failed or skipped purchase still
		// rewrites the stored gold value with the in-memory one.
		PlayerPrefs.SetInt("currentGoldCardPrefs", ZoneManager.currentGoldCardQuantity);
		// This method never changes the diamond count, but it is stored next to gold so both keys
		// match the current ZoneManager values.
		PlayerPrefs.SetInt("currentDiamondCardPrefs", ZoneManager.currentDiamondCardQuantity); 
		// PlayerPrefs.Save writes the two SetInt values to storage now, rather than leaving them
		// to be written when the application quits.
		PlayerPrefs.Save ();

		// Called after Save on every path, so it runs once per tap even when nothing was bought or
		// the name did not match.
		BackupProfileData.backup ();
	}

	
		/// <summary>
		/// Player4 counterpart of startTrainTimer3. It uses the same 28 codes and the same zone
		/// costs, caps and timers, but reads player4DisplayIndx and player4EnergyCurrent, so both
		/// players draw on one gold pool and one set of zone timers.
		/// </summary>
		public void startTrainTimer4() 
	{
		// As in startTrainTimer3, greyCardButton runs before the name check on every call.
		greyCardButton ();

		playerObject = gameObject.name.ToString ();
		// A Player3 object calling this method fails this test and only saves and backs up; each
		// object has to call its own handler to buy anything.
		if (playerObject == "Player4") {
			
			// Index 0 shows the grey card. Only player4DisplayIndx is checked here, so player 3's
			// index has no effect on this handler.
			if (TrainingManager.player4DisplayIndx == 0) {
				greycard.SetActive (true);
			} else if (TrainingManager.player4DisplayIndx == 1111) {
				// The gold pool is shared with player 3, but the energy is player 4's own. With
				// gold 12, cost 5, cap 30, player 3 at 50 energy and player 4 at 20, this branch
				// takes nothing.
				if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player4EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;
					TimerMaster.timerStoped7a = 0;
				}
			} else if (TrainingManager.player4DisplayIndx == 1211) {
				if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player4EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;
					TimerMaster.timerStoped7a = 0;
				}
			} else if (TrainingManager.player4DisplayIndx == 1311) {
				if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player4EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;
					TimerMaster.timerStoped7a = 0;
				}
			} else if (TrainingManager.player4DisplayIndx == 2111) {
				if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player4EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;
					TimerMaster.timerStoped7a = 0;
				}
			} else if (TrainingManager.player4DisplayIndx == 3111) {
				if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player4EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;
					TimerMaster.timerStoped7a = 0;
				}
			} else if (TrainingManager.player4DisplayIndx == 4111) {
				if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player4EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;
					TimerMaster.timerStoped7a = 0;
				}
			} else if (TrainingManager.player4DisplayIndx == 5111) {
				if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player4EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;
					TimerMaster.timerStoped7a = 0;
				}
				
			} else if (TrainingManager.player4DisplayIndx == 1121) {
				// Zone 8a group for player 4, for the listed codes ending in 21. Each of its seven
				// branches repeats the same test and deduction.
				if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player4EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;
					TimerMaster.timerStoped8a = 0;
				}
			} else if (TrainingManager.player4DisplayIndx == 1221) {
				if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player4EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;
					TimerMaster.timerStoped8a = 0;
				}
			} else if (TrainingManager.player4DisplayIndx == 1321) {
				if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player4EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;
					TimerMaster.timerStoped8a = 0;
				}
			} else if (TrainingManager.player4DisplayIndx == 2121) {
				if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player4EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;
					TimerMaster.timerStoped8a = 0;
				}
			} else if (TrainingManager.player4DisplayIndx == 3121) {
				if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player4EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;
					TimerMaster.timerStoped8a = 0;
				}
			} else if (TrainingManager.player4DisplayIndx == 4121) {
				if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player4EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;
					TimerMaster.timerStoped8a = 0;
				}
			} else if (TrainingManager.player4DisplayIndx == 5121) {
				if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player4EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;
					TimerMaster.timerStoped8a = 0;
				}

			} else if (TrainingManager.player4DisplayIndx == 1131) {
				// Zone 9a group for player 4, for the listed codes ending in 31. It uses the same
				// inclusive gold test and strict energy test against player 4's energy.
				if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player4EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;
					TimerMaster.timerStoped9a = 0;
				}
			} else if (TrainingManager.player4DisplayIndx == 1231) {
				if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player4EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;
					TimerMaster.timerStoped9a = 0;
				}
			} else if (TrainingManager.player4DisplayIndx == 1331) {
				if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player4EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;
					TimerMaster.timerStoped9a = 0;
				}
			} else if (TrainingManager.player4DisplayIndx == 2131) {
				if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player4EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;
					TimerMaster.timerStoped9a = 0;
				}
			} else if (TrainingManager.player4DisplayIndx == 3131) {
				if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player4EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;
					TimerMaster.timerStoped9a = 0;
				}
			} else if (TrainingManager.player4DisplayIndx == 4131) {
				if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player4EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;
					TimerMaster.timerStoped9a = 0;
				}
			} else if (TrainingManager.player4DisplayIndx == 5131) {
				if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player4EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;
					TimerMaster.timerStoped9a = 0;
				}
				
			} else if (TrainingManager.player4DisplayIndx == 1141) {
				// Zone 10a group for player 4, for the listed codes ending in 41. An index outside
				// every group changes nothing before the save below.
				if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player4EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;
					TimerMaster.timerStoped10a = 0;
				}
			} else if (TrainingManager.player4DisplayIndx == 1241) {
				if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player4EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;
					TimerMaster.timerStoped10a = 0;
				}
			} else if (TrainingManager.player4DisplayIndx == 1341) {
				if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player4EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;
					TimerMaster.timerStoped10a = 0;
				}
			} else if (TrainingManager.player4DisplayIndx == 2141) {
				if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player4EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;
					TimerMaster.timerStoped10a = 0;
				}
			} else if (TrainingManager.player4DisplayIndx == 3141) {
				if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player4EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;
					TimerMaster.timerStoped10a = 0;
				}
			} else if (TrainingManager.player4DisplayIndx == 4141) {
				if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player4EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;
					TimerMaster.timerStoped10a = 0;
				}
			} else if (TrainingManager.player4DisplayIndx == 5141) {
				if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player4EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap) {
					ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;
					TimerMaster.timerStoped10a = 0;
				}
			}
			
		}

		// Same saving as in startTrainTimer3: both keys are rewritten on every call, whether or
		// not gold was spent.
		PlayerPrefs.SetInt("currentGoldCardPrefs", ZoneManager.currentGoldCardQuantity);
		PlayerPrefs.SetInt("currentDiamondCardPrefs", ZoneManager.currentDiamondCardQuantity); 
		// Writes both keys to storage now, before the backup call.
		PlayerPrefs.Save ();

		// The backup runs after the save, once per call, on every path.
		BackupProfileData.backup ();
	}
}
