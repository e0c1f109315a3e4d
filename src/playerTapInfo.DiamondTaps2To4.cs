/*
 * Spends diamond cards from one shared balance to add time to one of four zone timers, which are
 * zone7aTime, zone8aTime, zone9aTime and zone10aTime. Three methods do this, one each for the
 * objects named Player2, Player3 and Player4, and each is chosen by the player's display code in
 * TrainingManager. Each call copies the cost and calls greyCardButton before checking the
 * GameObject name. If the name matches, code 0 shows greycard, and a listed code with enough
 * balance deducts the cost and adds timeLeft minus 0.05 to its timer. After the name check, every
 * call writes both card counts to PlayerPrefs, saves them and calls BackupProfileData.backup.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public partial class playerTapInfo : MonoBehaviour, IPointerClickHandler{

/// <summary>
/// Handles a tap for the object named Player2 and reads TrainingManager.player2DisplayIndx to pick
/// a branch. diamond3pressed and diamond4pressed repeat this body with only the name and index
/// changed, so a change to the branch list or the charge usually has to be made in all three
/// places.
/// </summary>
public void diamond2pressed(){

// cost is an int copy of diamondcost taken before greyCardButton runs, so every comparison and
// deduction in this call uses that one value. With cost 0, the check below passes for any balance
// of zero or more, and time is added without changing the count.
int cost = diamondcost;
// greyCardButton is called before the name check, so it runs on every tap. That includes taps on
// objects whose name does not match and taps that buy nothing.
greyCardButton ();

// playerObject is assigned here without a declaration, so it is a member of the class and not a
// local. Each call overwrites it with this object's name. ToString on a string returns the same
// text.
playerObject = (gameObject.name).ToString();
// The comparison is exact and case sensitive, so names such as "player2" or "Player2 (1)" skip
// every branch. The save and backup after this block still run for them.
if (playerObject == ("Player2")) {

// Index 0 is tested first and never charges. Any value that is neither 0 nor one of the listed
// codes falls through every branch, and nothing changes before the save.
if(TrainingManager.player2DisplayIndx == 0){
// Activating greycard is the only effect of index 0. SetActive(true) on an object that is already
// active leaves it active, so repeated taps here change nothing more.
greycard.SetActive (true);
						} 
else if (TrainingManager.player2DisplayIndx == 1111) {
// Equal is allowed, so the balance may drop to exactly zero. When the balance is short, nothing is
// deducted and no time is added, and no message is shown. The deduction and the time grant sit
// together inside this check, so time is never added without payment. Codes ending in 11 all feed
// zone7aTime.
if (cost <= ZoneManager.currentDiamondCardQuantity) {
// ZoneManager.currentDiamondCardQuantity is one static count that all three methods check and
// reduce. A purchase made through any player lowers the balance the other two compare against on
// their next tap.
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
// Adds the remaining time less 0.05. With zone7aTime at 30 and timeLeft at 10, it becomes 39.95.
// Each tap that passes the check charges and adds again, and nothing here limits repeat purchases.
TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - 0.05f;
																											}
					} 
else if (TrainingManager.player2DisplayIndx == 1211) {
// Only the last two digits pick the timer, so 1211 and 1311 go through the same check and charge
// as 1111 and both add to zone7aTime.
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
// timeLeft is read from this component at the moment of the tap. If it is below 0.05, the timer
// goes down instead of up. For example, a timeLeft of 0.02 changes zone7aTime by 0.02 - 0.05 =
// -0.03.
TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player2DisplayIndx == 1311) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
						TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player2DisplayIndx == 2111) {
// From 2111 to 5111 only the leading digit changes, and all four still feed zone7aTime. That makes
// seven codes for this timer: 1111, 1211, 1311, 2111, 3111, 4111 and 5111.
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player2DisplayIndx == 3111) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player2DisplayIndx == 4111) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player2DisplayIndx == 5111) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
// To add a code for this timer, add another else if with the same check, deduction and addition,
// and add it in all three methods. The index is compared by exact value only.
TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player2DisplayIndx == 1121) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
// Codes ending in 21 feed zone8aTime, with the same check and charge as the zone7a branches.
TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player2DisplayIndx == 1221) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player2DisplayIndx == 1321) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player2DisplayIndx == 2121) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
// The zone8aTime codes follow the zone7aTime list with the third digit set to 2: 1121, 1221, 1321,
// 2121, 3121, 4121 and 5121.
TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player2DisplayIndx == 3121) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player2DisplayIndx == 4121) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player2DisplayIndx == 5121) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player2DisplayIndx == 1131) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
// Codes ending in 31 feed zone9aTime, with the same check and charge.
TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player2DisplayIndx == 1231) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player2DisplayIndx == 1331) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player2DisplayIndx == 2131) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
// The zone9aTime codes follow the same seven-code pattern with 3 in the third digit.
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player2DisplayIndx == 3131) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player2DisplayIndx == 4131) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player2DisplayIndx == 5131) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player2DisplayIndx == 1141) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
// Codes ending in 41 feed zone10aTime, with the same check and charge.
TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player2DisplayIndx == 1241) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player2DisplayIndx == 1341) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player2DisplayIndx == 2141) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
// zone10aTime takes the codes ending in 41. No branch handles an ending of 51 or higher, so such
// values fall through to the save.
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player2DisplayIndx == 3141) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player2DisplayIndx == 4141) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player2DisplayIndx == 5141) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
// The chain ends here with no final else, so an unmatched code is dropped with no message and no
// charge.
TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - 0.05f;
																											}
					}
}
// This write sits outside the name check, so it runs on every call, whether or not anything was
// bought. The gold count is written too, though nothing in this method changes it.
PlayerPrefs.SetInt ("currentGoldCardPrefs", ZoneManager.currentGoldCardQuantity);
// The write comes after the branch chain, and that chain can take at most one branch. So it stores
// a count that is at most one cost lower than before the tap. On a short balance it stores the
// unchanged value.
PlayerPrefs.SetInt ("currentDiamondCardPrefs", ZoneManager.currentDiamondCardQuantity);
// PlayerPrefs.Save writes both keys to disk now, rather than leaving them until Unity saves
// PlayerPrefs on a normal quit.
PlayerPrefs.Save();

// The backup is called after PlayerPrefs.Save, so both stored keys already hold the current counts
// when it runs. It also runs on taps that changed nothing.
BackupProfileData.backup ();
				}

/// <summary>
/// Follows the same flow as diamond2pressed, but uses the name Player3 and
/// TrainingManager.player3DisplayIndx. It draws on the same static diamond count and feeds the same
/// four timers. So if Player2 and Player3 both use code 1111, both add to the one zone7aTime.
/// </summary>
public void diamond3pressed(){

// cost is copied once, so with a balance of 12 and a cost of 5, two taps leave 2. The third tap is
// refused because 5 is more than 2.
int cost = diamondcost;
// greyCardButton runs here before the name test, as it does in the other two methods, so it runs
// even when this object is not Player3.
greyCardButton ();

// This overwrites the same playerObject member that diamond2pressed and diamond4pressed write.
playerObject = (gameObject.name).ToString();
// Only an object named exactly Player3 gets past this test. A Player2 or Player4 object that calls
// this method only triggers the save and backup below.
if (playerObject == ("Player3")) {

// Index 0 is checked before any code, so it never reaches a charge.
if(TrainingManager.player3DisplayIndx == 0){
greycard.SetActive (true);
						} 
else if (TrainingManager.player3DisplayIndx == 1111) {
// Allows the balance to reach zero. A short balance leaves both the card count and the time
// unchanged, with no message. Codes ending in 11 feed zone7aTime.
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
// With zone7aTime at 30 and timeLeft at 10, the result is 39.95. Repeated taps charge and add
// again.
TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - 0.05f;
																											}
					} 
else if (TrainingManager.player3DisplayIndx == 1211) {
// Like 1111, codes 1211 and 1311 add to zone7aTime for Player3.
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
// The deduction comes first and the time is added after it, both inside the check. With a balance
// of 3 and a cost of 3, the balance ends at 0 and the time is still added.
TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player3DisplayIndx == 1311) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
						TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player3DisplayIndx == 2111) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player3DisplayIndx == 3111) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player3DisplayIndx == 4111) {
// Code 4111 is one of the seven zone7aTime codes. Player2 and Player4 reach the same timer through
// this code.
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player3DisplayIndx == 5111) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player3DisplayIndx == 1121) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
// Codes ending in 21 feed zone8aTime.
TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player3DisplayIndx == 1221) {
// Codes 1221 through 5221 are not in the list. Only 1121, 1221, 1321, 2121, 3121, 4121 and 5121
// reach zone8aTime.
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player3DisplayIndx == 1321) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player3DisplayIndx == 2121) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player3DisplayIndx == 3121) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player3DisplayIndx == 4121) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player3DisplayIndx == 5121) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player3DisplayIndx == 1131) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
// Codes ending in 31 feed zone9aTime.
TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player3DisplayIndx == 1231) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player3DisplayIndx == 1331) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player3DisplayIndx == 2131) {
// Player3's zone9aTime branches match Player2's one for one. A code that passes here adds to the
// same static timer.
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player3DisplayIndx == 3131) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player3DisplayIndx == 4131) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player3DisplayIndx == 5131) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player3DisplayIndx == 1141) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
// Codes ending in 41 feed zone10aTime.
TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player3DisplayIndx == 1241) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player3DisplayIndx == 1341) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player3DisplayIndx == 2141) {
// zone10aTime, like the other three timers, is a static member of TrainingManager, so Player3's
// additions add to whatever the other players already added.
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player3DisplayIndx == 3141) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player3DisplayIndx == 4141) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player3DisplayIndx == 5141) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - 0.05f;
																											}
					}
}
// This runs even when the Player3 name test failed, and in that case it writes back the unchanged
// counts.
PlayerPrefs.SetInt ("currentGoldCardPrefs", ZoneManager.currentGoldCardQuantity);
PlayerPrefs.SetInt ("currentDiamondCardPrefs", ZoneManager.currentDiamondCardQuantity);
// Saves immediately after both SetInt calls, so the two keys reach disk together.
PlayerPrefs.Save();

// The backup follows the save on every call, as it does in diamond2pressed.
BackupProfileData.backup ();
				}

/// <summary>
/// Follows the same flow for the object named Player4, using TrainingManager.player4DisplayIndx. It
/// uses the same codes, the same shared balance and the same four timers as the other two methods.
/// </summary>
public void diamond4pressed(){

// The cost comes from this component's diamondcost. Each Player object carries its own
// playerTapInfo, so each can charge a different amount for the same code.
int cost = diamondcost;
// As in the other methods, greyCardButton runs before the name test.
greyCardButton ();

// Writes this object's name into playerObject. Any other member of this class that reads it
// afterwards sees the name from the most recent of the three methods to run.
playerObject = (gameObject.name).ToString();
// An object named Player2 or Player3 that calls this method skips every branch and only saves and
// backs up.
if (playerObject == ("Player4")) {

// Code 0 for Player4 shows greycard and charges nothing.
if(TrainingManager.player4DisplayIndx == 0){
greycard.SetActive (true);
						} 
else if (TrainingManager.player4DisplayIndx == 1111) {
// Allows the balance to reach zero. A short balance leaves both the card count and the time
// unchanged, with no message. Codes ending in 11 feed zone7aTime.
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
// With zone7aTime at 30 and timeLeft at 10, the result is 39.95. Repeated taps charge and add
// again.
TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - 0.05f;
																											}
					} 
else if (TrainingManager.player4DisplayIndx == 1211) {
// Code 1211 for Player4 adds to zone7aTime, as it does for the other players.
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player4DisplayIndx == 1311) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
						TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player4DisplayIndx == 2111) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player4DisplayIndx == 3111) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player4DisplayIndx == 4111) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
// With zone7aTime at 20, timeLeft at 5 and cost 2, a passing tap leaves zone7aTime at 24.95 and a
// balance two lower.
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player4DisplayIndx == 5111) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player4DisplayIndx == 1121) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
// Codes ending in 21 feed zone8aTime.
TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player4DisplayIndx == 1221) {
// Player4's zone8aTime codes are the same seven values as for the other players.
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player4DisplayIndx == 1321) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player4DisplayIndx == 2121) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player4DisplayIndx == 3121) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player4DisplayIndx == 4121) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player4DisplayIndx == 5121) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player4DisplayIndx == 1131) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
// Codes ending in 31 feed zone9aTime.
TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player4DisplayIndx == 1231) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player4DisplayIndx == 1331) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player4DisplayIndx == 2131) {
// Player4's code 2131 adds to zone9aTime only if the shared balance covers this component's cost.
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player4DisplayIndx == 3131) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player4DisplayIndx == 4131) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player4DisplayIndx == 5131) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player4DisplayIndx == 1141) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
// Codes ending in 41 feed zone10aTime.
TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player4DisplayIndx == 1241) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player4DisplayIndx == 1341) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player4DisplayIndx == 2141) {
// Player4's code 2141 adds to zone10aTime under the same check.
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player4DisplayIndx == 3141) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player4DisplayIndx == 4141) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - 0.05f;
																											}
					}
else if (TrainingManager.player4DisplayIndx == 5141) {
if (cost <= ZoneManager.currentDiamondCardQuantity) {
ZoneManager.currentDiamondCardQuantity = ZoneManager.currentDiamondCardQuantity - cost;
// This is the final branch of Player4's chain. Any later value falls through with no effect.
TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - 0.05f;
																											}
					}
}
// The gold count is stored unchanged here as well, on every call.
PlayerPrefs.SetInt ("currentGoldCardPrefs", ZoneManager.currentGoldCardQuantity);
// The diamond count is stored whether or not a charge happened in this call.
PlayerPrefs.SetInt ("currentDiamondCardPrefs", ZoneManager.currentDiamondCardQuantity);
// Save is called once per tap, after both SetInt calls.
PlayerPrefs.Save();

// As in the other two methods, the backup runs last on every call.
BackupProfileData.backup ();
				}


}
