/*
 * Handles the card-spending side of a player tile's training panel: label text, grey overlays that
 * block actions the player can't afford, a timed error message, and paying gold cards to start a
 * zone timer. greyCardCheck compares the shared ZoneManager card counts with this tile's
 * goldCardCost and diamondcost and toggles the overlays. Pressing an overlay calls
 * greyCardGoldPressed or greyCardDiamondPressed, which show errorNoCards and start
 * errorNoCardsTimer to hide it two seconds later. startTrainTimer1 and startTrainTimer2 copy the
 * object's name into playerObject, which resetText later reads. Each acts only when that name is
 * Player1 or Player2, picking a zone from the last two digits of the player's display index,
 * deducting that zone's start cost and zeroing its TimerMaster stop flag, then always saving both
 * card counts and calling the profile backup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class playerTapInfo : MonoBehaviour, IPointerClickHandler
{

    /// <summary>
    /// Restores the label wording. recoveryOn chooses which pair of labels is rewritten, and the
    /// player's energy flag chooses the Finish wording. Only the value 1 selects the locker labels.
    /// Any other recoveryOn value, including 0, takes the training branch and leaves the locker
    /// labels as they were.
    /// </summary>
    public void resetText()
    {
        //Use this when resuming stadium training
        if (recoveryOn == 1)
        {
            // In recovery mode only the locker labels are set, so TimeText and FinishText keep
            // whatever they last showed.
            LockerTimeText.text = "RECOVERY TIME:";
            LockerFinishText.text = "FINISH RECOVERING:";
        }
        else
        {
            // START TRAINING is written first as the default, so the checks below only have to
            // override it. If playerObject matches none of Player1 to Player5, or the matching
            // flag is not 1, the default stays.
            TimeText.text = "TRAINING TIME:";
            FinishText.text = "START TRAINING:";

            // playerObject is the field the start methods fill from gameObject.name. Each branch
            // pairs one name with that player's own energy flag, so Player3 with p3EnergyOn equal
            // to 1 gives FINISH TRAINING:, while Player3 with only p1EnergyOn set keeps START
            // TRAINING:.
            if (playerObject == "Player1" && playerTapEnergy.p1EnergyOn == 1)
            {
                FinishText.text = "FINISH TRAINING:";
            }
            else if (playerObject == "Player2" && playerTapEnergy.p2EnergyOn == 1)
            {
                FinishText.text = "FINISH TRAINING:";
            }
            else if (playerObject == "Player3" && playerTapEnergy.p3EnergyOn == 1)
            {
                FinishText.text = "FINISH TRAINING:";
            }
            else if (playerObject == "Player4" && playerTapEnergy.p4EnergyOn == 1)
            {
                FinishText.text = "FINISH TRAINING:";
            }
            else if (playerObject == "Player5" && playerTapEnergy.p5EnergyOn == 1)
            {
                // Player5 is the last name checked. Unlike the start methods, this method covers
                // five players.
                FinishText.text = "FINISH TRAINING:";
            }
        }
    }

    /// <summary>
    /// Shows or hides the two grey overlays from the shared card counts, so it needs to run again
    /// whenever ZoneManager's gold or diamond quantity or this tile's costs change. The two checks
    /// are independent, so both overlays can be shown at once. Example: with 2 gold cards and
    /// goldCardCost 3 the gold overlay shows; with 3 it hides, because the test is strictly less
    /// than.
    /// </summary>
    public void greyCardCheck()
    {
        if (ZoneManager.currentGoldCardQuantity < goldCardCost)
        {
            greycardGold.SetActive(true);
        }
        else if (diamondcard1.activeSelf || diamondcard2.activeSelf || diamondcard3.activeSelf || diamondcard4.activeSelf || diamondcard5.activeSelf)
        {
            // When gold is sufficient, the gold overlay ends up hidden whether or not any of the
            // five diamond cards is active.
            greycardGold.SetActive(false);
        }
        else
        {
            greycardGold.SetActive(false);
        }

        // The diamond test uses the same strict comparison: with diamondcost 5, 4 diamond cards
        // shows the overlay, and 5 or more hides it.
        if (ZoneManager.currentDiamondCardQuantity < diamondcost)
        {
            greycardDiamond.SetActive(true);
        }
        else
        {
            greycardDiamond.SetActive(false);
        }
    }

    /// <summary>
    /// Handler for the gold overlay: shows the shared error panel and queues the hide two seconds
    /// later. The message is set after StartCoroutine. That works because the coroutine yields on
    /// its first line before touching the text, so this message is the one shown for the two
    /// seconds.
    /// </summary>
    public void greyCardGoldPressed()
    {
        errorNoCards.SetActive(true);
        StartCoroutine("errorNoCardsTimer");

        errorText.text = "You don't have enough cards to train this player!";
    }

    /// <summary>
    /// Same flow as the gold handler, with the finishing message. Both handlers share errorNoCards
    /// and errorText, so pressing one overlay while the panel is up replaces the other's message in
    /// place.
    /// </summary>
    public void greyCardDiamondPressed()
    {
        errorNoCards.SetActive(true);
        StartCoroutine("errorNoCardsTimer");

        errorText.text = "You don't have enough cards to finish training this player!";
    }

    /// <summary>
    /// Started and stopped by its name as a string, so that string must match this method name
    /// exactly. A renamed method would make StartCoroutine run nothing, and the panel would stay
    /// visible.
    /// </summary>
    IEnumerator errorNoCardsTimer()
    {
        // WaitForSeconds counts scaled game time, so while Time.timeScale is 0 the panel stays
        // open.
        yield return new WaitForSeconds(2f);
        errorNoCards.SetActive(false);
        // Hiding the panel and clearing the text together means the next press writes its message
        // into an empty field.
        errorText.text = string.Empty;
        // Stopping by name stops every coroutine of that name on this behaviour. If a second press
        // started another timer inside the two seconds, that later timer is cancelled here too,
        // and the panel hides two seconds after the first press.
        StopCoroutine("errorNoCardsTimer");
    }

    /// <summary>
    /// Start action for the Player1 tile. It charges gold only when the player's display index is
    /// one of the listed codes and both the gold and energy tests pass. Otherwise the counts stay
    /// the same but are still saved. The save and backup at the end run on every call, including
    /// when this object is not named Player1.
    /// </summary>
    public void startTrainTimer1()
    {
        // greyCardButton runs before the name check, so it runs for every tile that calls this
        // method, whatever its name.
        greyCardButton();
        // Overwrites the shared playerObject field that resetText also reads, so calling this on a
        // tile changes which player resetText matches.
        playerObject = gameObject.name;

        if (playerObject == "Player1")
        {
            // An index of 0 shows the blocking grey card and skips all charging. The save step
            // below still runs.
            if (TrainingManager.player1DisplayIndx == 0)
            {
                greycard.SetActive(true);
            }
            else
            {
                //All milestones across all zones in Player1
                if (TrainingManager.player1DisplayIndx == 1111)
                {
                    // Both tests must pass. The gold test allows an exact match: cost 3 with 3
                    // gold cards charges and leaves 0. The energy test is strict, so energy equal
                    // to the zone7a cap does not charge.
                    if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                    && playerTapEnergy.player1EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap)
                    {
                        // Example: 10 gold cards and zone7aStartGoldCost 3 leaves 7. The
                        // subtraction happens only after the gold test, so the count can't go
                        // below zero here.
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;
                        // Zeroing timerStoped7a is the only TimerMaster change. It is made in the
                        // same step as the charge, so a failed test leaves both the gold count and
                        // the flag alone.
                        TimerMaster.timerStoped7a = 0;
                    }
                }
                else if (TrainingManager.player1DisplayIndx == 1211)
                {
                    // Every code in this chain ends in 11 and gets the same zone7a test and
                    // charge. Only the leading digits differ.
                    if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                      && playerTapEnergy.player1EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;
                        TimerMaster.timerStoped7a = 0;
                    }
                }
                else if (TrainingManager.player1DisplayIndx == 1311)
                {
                    if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                     && playerTapEnergy.player1EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;
                        TimerMaster.timerStoped7a = 0;
                    }
                }
                else if (TrainingManager.player1DisplayIndx == 2111)
                {
                    if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                       && playerTapEnergy.player1EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;
                        TimerMaster.timerStoped7a = 0;
                    }
                }
                else if (TrainingManager.player1DisplayIndx == 3111)
                {
                    // The cost is the same for each code in the chain, so the leading digits have
                    // no effect on the price.
                    if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                      && playerTapEnergy.player1EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;
                        TimerMaster.timerStoped7a = 0;
                    }
                }
                else if (TrainingManager.player1DisplayIndx == 4111)
                {
                    if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                      && playerTapEnergy.player1EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;
                        TimerMaster.timerStoped7a = 0;
                    }
                }
                else if (TrainingManager.player1DisplayIndx == 5111)
                {
                    // Last zone7a code. An index in this chain can't also match the chains below,
                    // because their codes end in 21, 31 or 41.
                    if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                      && playerTapEnergy.player1EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;
                        TimerMaster.timerStoped7a = 0;
                    }
                }

                // This is a new if rather than an else if. Because each chain's codes end in a
                // different digit pair, at most one of the four chains matches, so a call charges
                // at most one zone cost.
                if (TrainingManager.player1DisplayIndx == 1121)
                {
                    // Same rule as the zone7a chain, checked against the zone8a cost and cap. A
                    // success zeroes timerStoped8a instead.
                    if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                      && playerTapEnergy.player1EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;
                        TimerMaster.timerStoped8a = 0;
                    }
                }
                else if (TrainingManager.player1DisplayIndx == 1221)
                {
                    if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                      && playerTapEnergy.player1EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;
                        TimerMaster.timerStoped8a = 0;
                    }
                }
                else if (TrainingManager.player1DisplayIndx == 1321)
                {
                    if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                      && playerTapEnergy.player1EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;
                        TimerMaster.timerStoped8a = 0;
                    }
                }
                else if (TrainingManager.player1DisplayIndx == 2121)
                {
                    if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                      && playerTapEnergy.player1EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;
                        TimerMaster.timerStoped8a = 0;
                    }
                }
                else if (TrainingManager.player1DisplayIndx == 3121)
                {
                    // Example: zone8aStartGoldCost 5 with 4 gold cards fails the gold test even if
                    // energy is well above the cap, so nothing changes.
                    if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                   && playerTapEnergy.player1EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;
                        TimerMaster.timerStoped8a = 0;
                    }
                }
                else if (TrainingManager.player1DisplayIndx == 4121)
                {
                    if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                  && playerTapEnergy.player1EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;
                        TimerMaster.timerStoped8a = 0;
                    }
                }
                else if (TrainingManager.player1DisplayIndx == 5121)
                {
                    if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                  && playerTapEnergy.player1EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;
                        TimerMaster.timerStoped8a = 0;
                    }
                }

                // Codes ending in 31 use the zone9a cost, cap and stop flag. Each zone therefore
                // has seven codes.
                if (TrainingManager.player1DisplayIndx == 1131)
                {
                    if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                   && playerTapEnergy.player1EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;
                        TimerMaster.timerStoped9a = 0;
                    }
                }
                else if (TrainingManager.player1DisplayIndx == 1231)
                {
                    if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                   && playerTapEnergy.player1EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;
                        TimerMaster.timerStoped9a = 0;
                    }
                }
                else if (TrainingManager.player1DisplayIndx == 1331)
                {
                    if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                   && playerTapEnergy.player1EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;
                        TimerMaster.timerStoped9a = 0;
                    }
                }
                else if (TrainingManager.player1DisplayIndx == 2131)
                {
                    if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                  && playerTapEnergy.player1EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;
                        TimerMaster.timerStoped9a = 0;
                    }
                }
                else if (TrainingManager.player1DisplayIndx == 3131)
                {
                    if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                  && playerTapEnergy.player1EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;
                        TimerMaster.timerStoped9a = 0;
                    }
                }
                else if (TrainingManager.player1DisplayIndx == 4131)
                {
                    if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                  && playerTapEnergy.player1EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;
                        TimerMaster.timerStoped9a = 0;
                    }
                }
                else if (TrainingManager.player1DisplayIndx == 5131)
                {
                    // Last zone9a code. Charging here leaves timerStoped7a and timerStoped8a
                    // untouched.
                    if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                  && playerTapEnergy.player1EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;
                        TimerMaster.timerStoped9a = 0;
                    }
                }

                // Codes ending in 41 use the zone10a cost, cap and stop flag. An index that is
                // nonzero but matches none of the 28 codes charges nothing and shows no grey card.
                if (TrainingManager.player1DisplayIndx == 1141)
                {
                    if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                  && playerTapEnergy.player1EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;
                        TimerMaster.timerStoped10a = 0;
                    }
                }
                else if (TrainingManager.player1DisplayIndx == 1241)
                {
                    if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                  && playerTapEnergy.player1EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;
                        TimerMaster.timerStoped10a = 0;
                    }
                }
                else if (TrainingManager.player1DisplayIndx == 1341)
                {
                    if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                  && playerTapEnergy.player1EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;
                        TimerMaster.timerStoped10a = 0;
                    }
                }
                else if (TrainingManager.player1DisplayIndx == 2141)
                {
                    if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                  && playerTapEnergy.player1EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;
                        TimerMaster.timerStoped10a = 0;
                    }
                }
                else if (TrainingManager.player1DisplayIndx == 3141)
                {
                    if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                  && playerTapEnergy.player1EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;
                        TimerMaster.timerStoped10a = 0;
                    }
                }
                else if (TrainingManager.player1DisplayIndx == 4141)
                {
                    if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                  && playerTapEnergy.player1EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;
                        TimerMaster.timerStoped10a = 0;
                    }
                }
                else if (TrainingManager.player1DisplayIndx == 5141)
                {
                    // The energy test reads player1EnergyCurrent, so only this tile's player
                    // energy decides whether the charge goes through.
                    if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                  && playerTapEnergy.player1EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;
                        TimerMaster.timerStoped10a = 0;
                    }
                }
            }
        }

        // Runs outside the name check, so both counts are written even when nothing was charged.
        // The diamond count isn't changed in this method but is saved alongside gold.
        PlayerPrefs.SetInt("currentGoldCardPrefs", ZoneManager.currentGoldCardQuantity);
        PlayerPrefs.SetInt("currentDiamondCardPrefs", ZoneManager.currentDiamondCardQuantity);
        // PlayerPrefs.Save writes the values to disk immediately, without waiting for the
        // application to quit.
        PlayerPrefs.Save();
        // Called after every start press, charged or not, once both counts are stored in
        // PlayerPrefs.
        BackupProfileData.backup();
    }
    /// <summary>
    /// Same logic as startTrainTimer1 for the Player2 tile: the same 28 codes, costs, caps and stop
    /// flags, but reading player2DisplayIndx and player2EnergyCurrent. Both methods subtract from
    /// the same ZoneManager gold count and zero the same static TimerMaster flags, so a charge made
    /// for either player changes the shared zone state.
    /// </summary>
    public void startTrainTimer2()
    {
        greyCardButton();
        // Also refreshes playerObject, so the last start method called decides the name resetText
        // matches.
        playerObject = gameObject.name;

        // Unless this object is named Player2, control goes straight to the save step without
        // charging.
        if (playerObject == "Player2")
        {
            // Index 0 shows the grey card, and no gold is taken.
            if (TrainingManager.player2DisplayIndx == 0)
            {
                greycard.SetActive(true);
            }
            else
            {
                //All milestones across all zones in Player2
                if (TrainingManager.player2DisplayIndx == 1111)
                {
                    // Example: zone7aStartGoldCost 4, 4 gold cards and player2 energy above the
                    // cap charges all 4 and leaves 0. With 3 gold cards the charge is skipped and
                    // timerStoped7a keeps its previous value.
                    if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                  && playerTapEnergy.player2EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;
                        TimerMaster.timerStoped7a = 0;
                    }
                }
                else if (TrainingManager.player2DisplayIndx == 1211)
                {
                    if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                      && playerTapEnergy.player2EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;
                        TimerMaster.timerStoped7a = 0;
                    }
                }
                else if (TrainingManager.player2DisplayIndx == 1311)
                {
                    if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                   && playerTapEnergy.player2EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;
                        TimerMaster.timerStoped7a = 0;
                    }
                }
                else if (TrainingManager.player2DisplayIndx == 2111)
                {
                    if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                  && playerTapEnergy.player2EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;
                        TimerMaster.timerStoped7a = 0;
                    }
                }
                else if (TrainingManager.player2DisplayIndx == 3111)
                {
                    if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                  && playerTapEnergy.player2EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;
                        TimerMaster.timerStoped7a = 0;
                    }
                }
                else if (TrainingManager.player2DisplayIndx == 4111)
                {
                    if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                  && playerTapEnergy.player2EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;
                        TimerMaster.timerStoped7a = 0;
                    }
                }
                else if (TrainingManager.player2DisplayIndx == 5111)
                {
                    if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                  && playerTapEnergy.player2EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;
                        TimerMaster.timerStoped7a = 0;
                    }
                }

                // Separate if chain, as for Player1. The distinct code endings still limit each
                // call to at most one charge.
                if (TrainingManager.player2DisplayIndx == 1121)
                {
                    if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                  && playerTapEnergy.player2EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;
                        TimerMaster.timerStoped8a = 0;
                    }
                }
                else if (TrainingManager.player2DisplayIndx == 1221)
                {
                    if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                  && playerTapEnergy.player2EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;
                        TimerMaster.timerStoped8a = 0;
                    }
                }
                else if (TrainingManager.player2DisplayIndx == 1321)
                {
                    if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                  && playerTapEnergy.player2EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;
                        TimerMaster.timerStoped8a = 0;
                    }
                }
                else if (TrainingManager.player2DisplayIndx == 2121)
                {
                    if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                  && playerTapEnergy.player2EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;
                        TimerMaster.timerStoped8a = 0;
                    }
                }
                else if (TrainingManager.player2DisplayIndx == 3121)
                {
                    if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                  && playerTapEnergy.player2EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;
                        TimerMaster.timerStoped8a = 0;
                    }
                }
                else if (TrainingManager.player2DisplayIndx == 4121)
                {
                    if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                  && playerTapEnergy.player2EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;
                        TimerMaster.timerStoped8a = 0;
                    }
                }
                else if (TrainingManager.player2DisplayIndx == 5121)
                {
                    if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                  && playerTapEnergy.player2EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;
                        TimerMaster.timerStoped8a = 0;
                    }
                }

                // Codes ending in 31 use the zone9a values here too, with player2's energy as the
                // gate.
                if (TrainingManager.player2DisplayIndx == 1131)
                {
                    if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                  && playerTapEnergy.player2EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;
                        TimerMaster.timerStoped9a = 0;
                    }
                }
                else if (TrainingManager.player2DisplayIndx == 1231)
                {
                    if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                  && playerTapEnergy.player2EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;
                        TimerMaster.timerStoped9a = 0;
                    }
                }
                else if (TrainingManager.player2DisplayIndx == 1331)
                {
                    if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                  && playerTapEnergy.player2EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;
                        TimerMaster.timerStoped9a = 0;
                    }
                }
                else if (TrainingManager.player2DisplayIndx == 2131)
                {
                    if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                 && playerTapEnergy.player2EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;
                        TimerMaster.timerStoped9a = 0;
                    }
                }
                else if (TrainingManager.player2DisplayIndx == 3131)
                {
                    if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                 && playerTapEnergy.player2EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;
                        TimerMaster.timerStoped9a = 0;
                    }
                }
                else if (TrainingManager.player2DisplayIndx == 4131)
                {
                    if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                 && playerTapEnergy.player2EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;
                        TimerMaster.timerStoped9a = 0;
                    }
                }
                else if (TrainingManager.player2DisplayIndx == 5131)
                {
                    if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                 && playerTapEnergy.player2EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;
                        TimerMaster.timerStoped9a = 0;
                    }
                }

                // Codes ending in 41 use the zone10a values. Any nonzero index outside the 28
                // codes falls through to the save with nothing charged.
                if (TrainingManager.player2DisplayIndx == 1141)
                {
                    if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                 && playerTapEnergy.player2EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;
                        TimerMaster.timerStoped10a = 0;
                    }
                }
                else if (TrainingManager.player2DisplayIndx == 1241)
                {
                    if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                 && playerTapEnergy.player2EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;
                        TimerMaster.timerStoped10a = 0;
                    }
                }
                else if (TrainingManager.player2DisplayIndx == 1341)
                {
                    if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                 && playerTapEnergy.player2EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;
                        TimerMaster.timerStoped10a = 0;
                    }
                }
                else if (TrainingManager.player2DisplayIndx == 2141)
                {
                    if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                 && playerTapEnergy.player2EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;
                        TimerMaster.timerStoped10a = 0;
                    }
                }
                else if (TrainingManager.player2DisplayIndx == 3141)
                {
                    if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                 && playerTapEnergy.player2EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;
                        TimerMaster.timerStoped10a = 0;
                    }
                }
                else if (TrainingManager.player2DisplayIndx == 4141)
                {
                    if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                 && playerTapEnergy.player2EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;
                        TimerMaster.timerStoped10a = 0;
                    }
                }
                else if (TrainingManager.player2DisplayIndx == 5141)
                {
                    // Last code checked for Player2. After this the method only saves and backs
                    // up.
                    if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity
                 && playerTapEnergy.player2EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap)
                    {
                        ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;
                        TimerMaster.timerStoped10a = 0;
                    }
                }
            }
        }

        // Both counts are written on every call, whatever the name or index. The diamond count is
        // saved unchanged.
        PlayerPrefs.SetInt("currentGoldCardPrefs", ZoneManager.currentGoldCardQuantity);
        PlayerPrefs.SetInt("currentDiamondCardPrefs", ZoneManager.currentDiamondCardQuantity);
        PlayerPrefs.Save();
        // Backup follows the explicit PlayerPrefs.Save, matching the order used by
        // startTrainTimer1.
        BackupProfileData.backup();
    }
}
