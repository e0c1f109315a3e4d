/*
 * Chooses which cost card one player slot shows and sets the price on it. The GameObject's name
 * picks one of five slots. That slot's TrainingManager display code picks which TimerMaster zone
 * stop flag and start gold cost to read. A stop flag of 1 shows a gold card priced from the zone,
 * and 0 shows a diamond card priced from timeLeft. A grey card covers either one when greyOn is
 * set, or, for gold, once a training-time or milestone limit is passed. Each slot also writes its
 * own playerTapEnergy flag: 1 for code 0 or an unlisted code, 0 when gold is chosen.
 */
using UnityEngine.Networking;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Sfs2X.Requests;
using Sfs2X.Entities.Data;
using Sfs2X;

public partial class playerTapInfo : MonoBehaviour, IPointerClickHandler
{
    /// <summary>
    /// Recomputes the card state for this object's slot on every call. It reads static values from
    /// TrainingManager, TimerMaster and playerTapEnergy, plus this instance's timeLeft,
    /// timeTrained, greyOn and milestonePercent. Nothing is returned. The result is which card
    /// objects are active, the cost text and its colour, and one slot energy flag. The method keeps
    /// no timer of its own, so a card only moves between gold, diamond and grey when it is called
    /// again after those values change.
    /// </summary>
    public void playerCardDisplay()
    {
        // Grey goes on before any test. A path that matches nothing below still ends with the grey
        // card showing. Examples are a name other than Player1 to Player5, or a stop flag that is
        // neither 0 nor 1.
        greycard.SetActive(true);
        // The GameObject's name, not a stored index, selects the slot. String == is an exact,
        // case-sensitive match, so a name such as player1 or Player1 (1) falls through all five
        // blocks and only the grey card from the line above stays on.
        playerObject = gameObject.name;

        // Slot 1 block. It reads player1DisplayIndx, writes p1EnergyOn, and of the per-slot cards
        // it shows only goldcard1 or diamondcard1.
        if (playerObject == "Player1")
        {
            // Hides the gold and diamond cards of slots 2 to 5 first, so this object never shows
            // another slot's card. goldcard1 and diamondcard1 are switched inside the branches
            // below.
            goldcard2.SetActive(false);
            goldcard3.SetActive(false);
            goldcard4.SetActive(false);
            goldcard5.SetActive(false);
            diamondcard2.SetActive(false);
            diamondcard3.SetActive(false);
            diamondcard4.SetActive(false);
            diamondcard5.SetActive(false);

            // Display code 0 keeps the grey card and sets the energy flag to 1. No cost text or
            // colour is written here, so CardCostText keeps whatever an earlier call left in it.
            if (TrainingManager.player1DisplayIndx == 0)
            {
                greycard.SetActive(true);
                playerTapEnergy.p1EnergyOn = 1;
            }
            else if (TrainingManager.player1DisplayIndx == 1111)
            {
                // The codes 1111, 1211, 1311, 2111, 3111, 4111 and 5111 all read the zone 7a stop
                // flag and zone7aStartGoldCost. A value of 1 takes the gold path and 0 takes the
                // diamond path. Any other value runs neither path, which leaves the grey card from
                // the top of the method.
                if (TimerMaster.timerStoped7a == 1)
                {
                    // Choosing gold clears slot 1's energy flag. The flag stays 0 even if the grey
                    // check below then covers the gold card.
                    playerTapEnergy.p1EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard1.SetActive(true);
                    // Every gold card in the method uses this RGB triple, and every diamond card
                    // uses a different one. The text colour therefore shows which of the two paths
                    // last ran.
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    // The gold price is copied from TimerMaster on every call rather than cached,
                    // so a change to zone7aStartGoldCost shows on the next call.
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The comparison is strict: timeTrained of 240 keeps the gold card, while
                    // 240.5 replaces it with grey. greyOn being true is enough on its own.
                    // Covering hides both the gold and the diamond card but leaves the gold price
                    // text and its colour as just written.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        // Logs greyOn whenever this code's gold path greys the card. It is one of
                        // only two log lines in the method, both in this code 1111 branch of slot
                        // 1.
                        Debug.Log(greyOn);
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    // Logs the stop flag, which can only be 0 here because of the test above.
                    Debug.Log(TimerMaster.timerStoped7a);

                    // Diamond path: the zone timer is running, so gold and grey are hidden and
                    // diamondcard1 is shown. Unlike the gold path, this path leaves the energy
                    // flag as it was.
                    goldcard1.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard1.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // The cast binds before the division, so the fraction of timeLeft is dropped
                    // first and integer division follows. For example, timeLeft 37.6 becomes 37,
                    // and 37 / 5 gives 7.
                    diamondcost = (int)timeLeft / 5;
                    // Floors the price at 1. timeLeft 4.9 truncates to 4 and 4 / 5 gives 0, which
                    // this raises to 1; zero or negative time gives 1 the same way.
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    // Only greyOn can cover the diamond card. timeTrained is not checked on this
                    // path, so a long training time alone keeps the diamond price showing.
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }

            }
            else if (TrainingManager.player1DisplayIndx == 1211)
            {
                // Code 1211 reads the same zone 7a flag and gold cost as 1111; only its
                // training-time limit is different.
                if (TimerMaster.timerStoped7a == 1)
                {
                    playerTapEnergy.p1EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard1.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The limit here is 300. timeTrained 299 keeps gold, and 301 turns the card
                    // grey.
                    if (timeTrained > 300f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    // The running-timer path for code 1211 shows diamondcard1 and leaves
                    // p1EnergyOn unchanged.
                    goldcard1.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard1.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // Same diamond price rule as every branch: timeLeft 62.3 truncates to 62, and
                    // 62 / 5 gives 12.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player1DisplayIndx == 1311)
            {
                // Code 1311, still on zone 7a, allows the longest training time before greying,
                // 480.
                if (TimerMaster.timerStoped7a == 1)
                {
                    playerTapEnergy.p1EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard1.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // With the 480 limit, timeTrained 400 keeps the gold card, and 480.1 lets the
                    // grey card cover it.
                    if (timeTrained > 480f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    goldcard1.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard1.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 12 gives 12 / 5 = 2. The remainder 2 is dropped, so the price rises
                    // only at each multiple of 5.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player1DisplayIndx == 2111)
            {
                // Code 2111 on zone 7a has the shortest training-time limit of any branch, 60.
                if (TimerMaster.timerStoped7a == 1)
                {
                    playerTapEnergy.p1EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard1.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 61 already greys the card here, where code 1111's 240 limit
                    // would still show gold.
                    if (timeTrained > 60f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    goldcard1.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard1.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 9.99 truncates to 9, and 9 / 5 gives 1, so the price is 1 without
                    // needing the floor below.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player1DisplayIndx == 3111)
            {
                // Code 3111 on zone 7a uses the 240 limit, the same as 1111.
                if (TimerMaster.timerStoped7a == 1)
                {
                    playerTapEnergy.p1EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard1.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 239.9 is not above 240, so gold stays unless greyOn is true.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    goldcard1.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard1.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 125 gives exactly 25. timeLeft 129.9 also gives 25, because 129 / 5
                    // drops the remainder 4.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player1DisplayIndx == 4111 || TrainingManager.player1DisplayIndx == 5111)
            {
                // Codes 4111 and 5111 share one branch, so both show the same card for the same
                // zone 7a state.
                if (TimerMaster.timerStoped7a == 1)
                {
                    playerTapEnergy.p1EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard1.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // Both codes use the 240 limit, so timeTrained 300 greys either of them.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    goldcard1.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard1.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft -3.5 casts to -3. C# integer division truncates toward zero, so -3
                    // / 5 is 0, and the floor below then shows 1.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player1DisplayIndx == 1121)
            {
                // From code 1121 on, the chain switches to the zone 8a stop flag, and gold is
                // priced from zone8aStartGoldCost instead of the zone 7a value.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p1EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard1.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    // Zone 8a price. A change to zone 7a's start cost has no effect on any code in
                    // this zone 8a group.
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The 240 limit again: timeTrained 250 shows the grey card over the zone 8a
                    // gold price.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard1.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard1.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 50 gives 10, and timeLeft 54.99 also gives 10, since 54 / 5 is 10
                    // with the remainder dropped.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player1DisplayIndx == 1221)
            {
                // Code 1221 pairs the zone 8a flag and cost with the 300 limit.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p1EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard1.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained of exactly 300 still shows gold, because the test is strictly
                    // greater than.
                    if (timeTrained > 300f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard1.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard1.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 7 gives 7 / 5 = 1, which is already at the floor.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player1DisplayIndx == 1321)
            {
                // Code 1321 pairs zone 8a with the 480 limit.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p1EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard1.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 479 keeps gold, while greyOn set to true greys the card whatever
                    // the time.
                    if (timeTrained > 480f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard1.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard1.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 100.4 truncates to 100, which divides to a price of 20.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player1DisplayIndx == 2121)
            {
                // Code 2121 pairs zone 8a with the 60 limit.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p1EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard1.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 60 keeps gold, and 60.01 greys it.
                    if (timeTrained > 60f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard1.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard1.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 5 gives exactly 1. timeLeft 4 gives 0, which the floor raises to 1,
                    // so both show 1.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player1DisplayIndx == 3121)
            {
                // Code 3121 pairs zone 8a with the 240 limit.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p1EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard1.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 241 is enough to grey this card.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard1.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard1.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 33.3 truncates to 33, and 33 / 5 gives 6.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player1DisplayIndx == 4121 || TrainingManager.player1DisplayIndx == 5121)
            {
                // Codes 4121 and 5121 share this zone 8a branch, so both follow the same flag,
                // price and limit.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p1EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard1.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The 240 limit applies to both codes.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard1.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard1.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 18 gives 18 / 5 = 3.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
            }


            else if (TrainingManager.player1DisplayIndx == 1131)
            {
                // From code 1131 on, the chain reads the zone 9a stop flag, and gold is priced
                // from zone9aStartGoldCost.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p1EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard1.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // 240 limit: timeTrained 239 shows the zone 9a gold price, and 240.2 greys it.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard1.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard1.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 71.8 truncates to 71, and 71 / 5 gives 14.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player1DisplayIndx == 1231)
            {
                // Code 1231 pairs zone 9a with the 300 limit.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p1EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard1.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 305 is past 300, so the grey card covers gold.
                    if (timeTrained > 300f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard1.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard1.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 3 gives 0 before the floor, so the card shows 1.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player1DisplayIndx == 1331)
            {
                // Code 1331 pairs zone 9a with the 480 limit.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p1EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard1.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 360 keeps gold under this limit, though it would already grey
                    // codes limited to 240 or 300.
                    if (timeTrained > 480f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard1.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard1.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 240 gives a diamond price of 48.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player1DisplayIndx == 2131)
            {
                // Code 2131 pairs zone 9a with the 60 limit.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p1EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard1.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 90 exceeds 60, so only the grey card shows.
                    if (timeTrained > 60f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard1.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard1.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 26.7 truncates to 26, and 26 / 5 gives 5.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player1DisplayIndx == 3131)
            {
                // Code 3131 pairs zone 9a with the 240 limit.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p1EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard1.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 120 stays below 240 and keeps the gold card unless greyOn is
                    // true.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard1.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard1.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 15 gives 3.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player1DisplayIndx == 4131 || TrainingManager.player1DisplayIndx == 5131)
            {
                // Codes 4131 and 5131 share this zone 9a branch.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p1EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard1.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The same 240 limit applies to both codes.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard1.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard1.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 999.9 truncates to 999, and 999 / 5 gives 199.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player1DisplayIndx == 1141)
            {
                // From code 1141 on, the chain reads the zone 10a stop flag and prices gold from
                // zone10aStartGoldCost.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p1EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard1.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // 240 limit: timeTrained 240 keeps the zone 10a gold card, and 241 greys it.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard1.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard1.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 44.4 truncates to 44, and 44 / 5 gives 8.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player1DisplayIndx == 1241)
            {
                // Code 1241 pairs zone 10a with the 300 limit.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p1EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard1.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 300.1 greys the card, while 299.9 keeps gold.
                    if (timeTrained > 300f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard1.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard1.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 1 gives 0, which the floor raises to 1.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player1DisplayIndx == 1341)
            {
                // Code 1341 pairs zone 10a with the 480 limit.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p1EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard1.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 481 greys the card.
                    if (timeTrained > 480f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard1.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard1.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 81 gives 16.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player1DisplayIndx == 2141)
            {
                // Code 2141 pairs zone 10a with the 60 limit.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p1EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard1.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 75 is past 60, so the card turns grey.
                    if (timeTrained > 60f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard1.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard1.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 29.5 truncates to 29, and 29 / 5 gives 5.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player1DisplayIndx == 3141)
            {
                // Code 3141 pairs zone 10a with the 240 limit.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p1EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard1.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 200 keeps the gold card.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard1.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard1.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 60 gives 12.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player1DisplayIndx == 4141 || TrainingManager.player1DisplayIndx == 5141)
            {
                // Codes 4141 and 5141 share this zone 10a branch.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p1EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard1.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The 240 limit applies to both codes.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard1.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard1.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 11.2 truncates to 11, and 11 / 5 gives 2.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard1.SetActive(false);
                        diamondcard1.SetActive(false);
                    }
                }
            }

            else
            {
                // Any display code not listed above sets the energy flag to 1 and leaves the grey
                // card from the top of the method. Cost text and colour are not touched here.
                playerTapEnergy.p1EnergyOn = 1;
            }
        }
        // Slot 2 block. It mirrors slot 1 but reads player2DisplayIndx, writes p2EnergyOn, and
        // switches goldcard2 and diamondcard2. Its training-time limits match slot 1's for every
        // code.
        if (playerObject == "Player2")
        {
            // Hides the cards of slots 1, 3, 4 and 5 so only slot 2's own pair can show. goldcard2
            // and diamondcard2 are set inside the branches.
            goldcard1.SetActive(false);
            goldcard3.SetActive(false);
            goldcard4.SetActive(false);
            goldcard5.SetActive(false);
            diamondcard1.SetActive(false);
            diamondcard3.SetActive(false);
            diamondcard4.SetActive(false);
            diamondcard5.SetActive(false);

            // Code 0 leaves grey on and sets p2EnergyOn to 1, without writing any cost text.
            if (TrainingManager.player2DisplayIndx == 0)
            {
                // The grey card was already switched on at the top of the method; this repeats it
                // for the code 0 case.
                greycard.SetActive(true);
                playerTapEnergy.p2EnergyOn = 1;
            }
            else if (TrainingManager.player2DisplayIndx == 1111)
            {
                // Code 1111 in slot 2 reads the zone 7a stop flag. A value of 1 shows gold at
                // zone7aStartGoldCost, 0 shows diamond, and any other value leaves grey.
                if (TimerMaster.timerStoped7a == 1)
                {
                    // Gold clears slot 2's energy flag, and the flag stays 0 even when the limit
                    // check below covers the card.
                    playerTapEnergy.p2EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard2.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    // The price comes from the shared zone 7a value, so every slot showing a zone
                    // 7a code displays the same gold number.
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // 240 limit: timeTrained 250 greys the card, but the gold number stays in
                    // CardCostText behind it.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    // Running zone 7a timer: slot 2's diamond card shows and p2EnergyOn is left
                    // unchanged.
                    goldcard2.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard2.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 19.9 truncates to 19, and 19 / 5 gives 3.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    // greyOn alone can cover the diamond card here, whatever timeTrained holds.
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player2DisplayIndx == 1211)
            {
                // Code 1211 on zone 7a shows the gold card while the zone's timer is stopped.
                if (TimerMaster.timerStoped7a == 1)
                {
                    // Clearing p2EnergyOn is the only energy change on this path; the diamond path
                    // below never sets it.
                    playerTapEnergy.p2EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard2.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // Limit 300: timeTrained 280 keeps gold, and 320 greys it.
                    if (timeTrained > 300f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    // The diamond card replaces gold and grey while the zone 7a timer runs.
                    goldcard2.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard2.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 56 gives 56 / 5 = 11.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    // Both cards are hidden when greyOn is true, which leaves only the grey card
                    // showing.
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player2DisplayIndx == 1311)
            {
                // Code 1311 on zone 7a, with the same stopped-timer rule for gold.
                if (TimerMaster.timerStoped7a == 1)
                {
                    // Energy flag 0 whenever the zone 7a timer is stopped for code 1311.
                    playerTapEnergy.p2EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard2.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // Limit 480: timeTrained 470 keeps gold, and 490 greys it.
                    if (timeTrained > 480f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    // Running timer: diamondcard2 takes over from gold and grey.
                    goldcard2.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard2.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 2.5 gives 0, so the floor below sets 1.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player2DisplayIndx == 2111)
            {
                // Code 2111 on zone 7a, with the same stopped-timer rule for gold.
                if (TimerMaster.timerStoped7a == 1)
                {
                    // Code 2111 clears p2EnergyOn on its gold path too.
                    playerTapEnergy.p2EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard2.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // Limit 60: timeTrained 61 already covers the gold card with grey.
                    if (timeTrained > 60f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    // Running timer: the diamond card shows with the energy flag left as before.
                    goldcard2.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard2.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 45.1 truncates to 45, and 45 / 5 gives 9.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player2DisplayIndx == 3111)
            {
                // Code 3111 on zone 7a, with the same stopped-timer rule for gold.
                if (TimerMaster.timerStoped7a == 1)
                {
                    // Gold for code 3111 also clears slot 2's energy flag.
                    playerTapEnergy.p2EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard2.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // 240 limit: timeTrained 239 shows gold.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    // Diamond card for a running zone 7a timer.
                    goldcard2.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard2.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 21 gives 4.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player2DisplayIndx == 4111 || TrainingManager.player2DisplayIndx == 5111)
            {
                // Codes 4111 and 5111 share this branch, and both take gold when the zone 7a timer
                // is stopped.
                if (TimerMaster.timerStoped7a == 1)
                {
                    // Energy flag 0 for both 4111 and 5111 on the gold path.
                    playerTapEnergy.p2EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard2.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // Shared 240 limit: timeTrained 245 greys either code.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    // Diamond card for either code while zone 7a runs.
                    goldcard2.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard2.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 250.7 truncates to 250, and 250 / 5 gives 50.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player2DisplayIndx == 1121)
            {
                // Code 1121 in slot 2 moves to the zone 8a stop flag and zone8aStartGoldCost.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p2EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard2.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // 240 limit on the zone 8a gold card.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    // Running zone 8a timer: diamondcard2 shows and p2EnergyOn keeps its previous
                    // value.
                    goldcard2.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard2.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 13.3 truncates to 13, and 13 / 5 gives 2.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player2DisplayIndx == 1221)
            {
                // Code 1221 reads zone 8a with the 300 limit.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p2EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard2.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 300 stays gold, and 300.5 greys it.
                    if (timeTrained > 300f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard2.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard2.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 95 gives 19.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player2DisplayIndx == 1321)
            {
                // Code 1321 reads zone 8a with the 480 limit.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p2EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard2.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 481 greys the card, and 470 keeps gold.
                    if (timeTrained > 480f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard2.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard2.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 6.6 truncates to 6, and 6 / 5 gives 1.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player2DisplayIndx == 2121)
            {
                // Code 2121 reads zone 8a with the 60 limit.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p2EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard2.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 59 keeps gold, and 65 greys it.
                    if (timeTrained > 60f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard2.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard2.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 30 gives 6.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player2DisplayIndx == 3121)
            {
                // Code 3121 reads zone 8a with the 240 limit.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p2EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard2.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 100 keeps gold unless greyOn is true.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard2.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard2.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 0.8 truncates to 0, and the floor then gives 1.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player2DisplayIndx == 4121 || TrainingManager.player2DisplayIndx == 5121)
            {
                // Codes 4121 and 5121 share this zone 8a branch in slot 2.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p2EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard2.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The 240 limit applies to both codes.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard2.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard2.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 77.7 truncates to 77, and 77 / 5 gives 15.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
            }


            else if (TrainingManager.player2DisplayIndx == 1131)
            {
                // Code 1131 in slot 2 reads the zone 9a stop flag and zone9aStartGoldCost.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p2EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard2.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // 240 limit on the zone 9a gold card.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard2.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard2.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 40 gives 8.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player2DisplayIndx == 1231)
            {
                // Code 1231 reads zone 9a with the 300 limit.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p2EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard2.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 310 greys the card.
                    if (timeTrained > 300f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard2.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard2.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 23.2 truncates to 23, and 23 / 5 gives 4.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player2DisplayIndx == 1331)
            {
                // Code 1331 reads zone 9a with the 480 limit.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p2EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard2.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 450 keeps gold.
                    if (timeTrained > 480f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard2.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard2.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 500 gives 100.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player2DisplayIndx == 2131)
            {
                // Code 2131 reads zone 9a with the 60 limit.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p2EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard2.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 60.5 greys the card.
                    if (timeTrained > 60f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard2.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard2.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 14.9 truncates to 14, and 14 / 5 gives 2.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player2DisplayIndx == 3131)
            {
                // Code 3131 reads zone 9a with the 240 limit.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p2EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard2.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 260 greys the card.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard2.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard2.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 35 gives 7.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player2DisplayIndx == 4131 || TrainingManager.player2DisplayIndx == 5131)
            {
                // Codes 4131 and 5131 share this zone 9a branch in slot 2.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p2EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard2.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The 240 limit applies to both codes.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard2.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard2.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft -10 casts to -10, and -10 / 5 is -2, which the floor lifts to 1.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player2DisplayIndx == 1141)
            {
                // Code 1141 in slot 2 reads the zone 10a stop flag and zone10aStartGoldCost.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p2EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard2.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // 240 limit on the zone 10a gold card.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard2.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard2.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 88.8 truncates to 88, and 88 / 5 gives 17.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player2DisplayIndx == 1241)
            {
                // Code 1241 reads zone 10a with the 300 limit.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p2EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard2.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 299 keeps gold.
                    if (timeTrained > 300f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard2.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard2.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 10 gives exactly 2.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player2DisplayIndx == 1341)
            {
                // Code 1341 reads zone 10a with the 480 limit.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p2EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard2.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 500 greys the card.
                    if (timeTrained > 480f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard2.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard2.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 4.99 gives 0, which the floor raises to 1.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player2DisplayIndx == 2141)
            {
                // Code 2141 reads zone 10a with the 60 limit.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p2EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard2.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 58 keeps gold.
                    if (timeTrained > 60f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard2.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard2.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 66 gives 13.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player2DisplayIndx == 3141)
            {
                // Code 3141 reads zone 10a with the 240 limit.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p2EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard2.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 242 greys the card.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard2.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard2.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 150.2 truncates to 150, and 150 / 5 gives 30.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player2DisplayIndx == 4141 || TrainingManager.player2DisplayIndx == 5141)
            {
                // Codes 4141 and 5141 share this zone 10a branch in slot 2.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p2EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard2.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The 240 limit applies to both codes.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard2.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard2.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 24 gives 4.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard2.SetActive(false);
                        diamondcard2.SetActive(false);
                    }
                }
            }
            else
            {
                // A code no branch lists leaves the grey card on and sets slot 2's energy flag.
                playerTapEnergy.p2EnergyOn = 1;
            }
        }
        // Slot 3 block. It reads player3DisplayIndx, writes p3EnergyOn and switches goldcard3 and
        // diamondcard3. Codes 1221, 1321, 1231, 1331, 1241 and 1341 grey gold on milestonePercent
        // here instead of on timeTrained.
        if (playerObject == "Player3")
        {
            // Hides the cards of slots 1, 2, 4 and 5 so only slot 3's pair can show.
            goldcard1.SetActive(false);
            goldcard2.SetActive(false);
            goldcard4.SetActive(false);
            goldcard5.SetActive(false);
            diamondcard1.SetActive(false);
            diamondcard2.SetActive(false);
            diamondcard4.SetActive(false);
            diamondcard5.SetActive(false);

            // Code 0 keeps grey and sets p3EnergyOn to 1, with no cost text written.
            if (TrainingManager.player3DisplayIndx == 0)
            {
                greycard.SetActive(true);
                playerTapEnergy.p3EnergyOn = 1;
            }
            else if (TrainingManager.player3DisplayIndx == 1111)
            {
                // Code 1111 in slot 3 reads the zone 7a stop flag, with gold priced from
                // zone7aStartGoldCost.
                if (TimerMaster.timerStoped7a == 1)
                {
                    // Gold clears slot 3's energy flag, and the flag stays 0 even if the card is
                    // then greyed.
                    playerTapEnergy.p3EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard3.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // 240 limit: timeTrained 241 covers the gold card with grey.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    // Running zone 7a timer: diamondcard3 shows and p3EnergyOn is not touched.
                    goldcard3.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard3.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 27.9 truncates to 27, and 27 / 5 gives 5.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    // Only greyOn covers the diamond card; timeTrained is ignored here.
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player3DisplayIndx == 1211)
            {
                // Code 1211 in slot 3 still greys on training time; its milestone test starts at
                // other codes.
                if (TimerMaster.timerStoped7a == 1)
                {
                    playerTapEnergy.p3EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard3.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // Limit 300, as in slots 1 and 2: timeTrained 301 greys the card.
                    if (timeTrained > 300f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    goldcard3.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard3.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 8 gives 1.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player3DisplayIndx == 1311)
            {
                // Code 1311 in slot 3 also keeps the timeTrained test.
                if (TimerMaster.timerStoped7a == 1)
                {
                    playerTapEnergy.p3EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard3.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // Limit 480: timeTrained 479.9 keeps gold.
                    if (timeTrained > 480f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    goldcard3.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard3.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 47.5 truncates to 47, and 47 / 5 gives 9.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player3DisplayIndx == 2111)
            {
                // Code 2111 in slot 3 reads zone 7a with the 60 limit.
                if (TimerMaster.timerStoped7a == 1)
                {
                    playerTapEnergy.p3EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard3.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 70 greys the card.
                    if (timeTrained > 60f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    goldcard3.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard3.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 100 gives 20.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player3DisplayIndx == 3111)
            {
                // Code 3111 in slot 3 reads zone 7a with the 240 limit.
                if (TimerMaster.timerStoped7a == 1)
                {
                    playerTapEnergy.p3EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard3.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 180 keeps gold.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    goldcard3.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard3.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 2 gives 0, so the floor shows 1.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player3DisplayIndx == 4111 || TrainingManager.player3DisplayIndx == 5111)
            {
                // Codes 4111 and 5111 share this zone 7a branch in slot 3.
                if (TimerMaster.timerStoped7a == 1)
                {
                    playerTapEnergy.p3EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard3.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The 240 limit applies to both codes.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    goldcard3.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard3.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 39.4 truncates to 39, and 39 / 5 gives 7.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player3DisplayIndx == 1121)
            {
                // Code 1121 in slot 3 reads the zone 8a stop flag and zone8aStartGoldCost.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p3EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard3.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // 240 limit for this zone 8a code.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard3.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard3.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 55 gives 11.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player3DisplayIndx == 1221)
            {
                // Code 1221 in slot 3 reads zone 8a, but its grey test below uses milestonePercent
                // in place of a time limit.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p3EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard3.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // milestonePercent must equal 1f exactly, so 0.999 keeps the gold card.
                    // timeTrained is not read for this code in slot 3, while slots 1 and 2 use the
                    // 300 limit.
                    if (milestonePercent == 1f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard3.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard3.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 12.9 truncates to 12, and 12 / 5 gives 2.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    // The diamond path still greys only on greyOn; milestonePercent is not
                    // consulted here.
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player3DisplayIndx == 1321)
            {
                // Code 1321 in slot 3 reads zone 8a and also greys gold on the milestone rather
                // than on training time.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p3EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard3.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // Exact equality with 1f: a milestonePercent of 1 greys the card, while 0.98
                    // keeps gold however large timeTrained is.
                    if (milestonePercent == 1f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard3.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard3.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 90 gives 18.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player3DisplayIndx == 2121)
            {
                // Code 2121 in slot 3 goes back to a time limit, 60, on zone 8a.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p3EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard3.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 61 greys the card.
                    if (timeTrained > 60f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard3.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard3.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 3.9 truncates to 3, giving 0 before the floor sets 1.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player3DisplayIndx == 3121)
            {
                // Code 3121 in slot 3 reads zone 8a with the 240 limit.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p3EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard3.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 239 keeps gold.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard3.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard3.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 63 gives 12.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player3DisplayIndx == 4121 || TrainingManager.player3DisplayIndx == 5121)
            {
                // Codes 4121 and 5121 share this zone 8a branch in slot 3.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p3EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard3.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The 240 limit applies to both codes.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard3.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard3.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 17.7 truncates to 17, and 17 / 5 gives 3.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
            }


            else if (TrainingManager.player3DisplayIndx == 1131)
            {
                // Code 1131 in slot 3 reads the zone 9a stop flag and zone9aStartGoldCost.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p3EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard3.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // 240 limit for this zone 9a code.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard3.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard3.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 200 gives 40.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player3DisplayIndx == 1231)
            {
                // Code 1231 in slot 3 reads zone 9a and greys gold on the milestone.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p3EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard3.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // milestonePercent has to be exactly 1f; any other value, including one above
                    // 1, keeps gold unless greyOn is true.
                    if (milestonePercent == 1f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard3.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard3.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 31.1 truncates to 31, and 31 / 5 gives 6.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player3DisplayIndx == 1331)
            {
                // Code 1331 in slot 3 reads zone 9a with the milestone test.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p3EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard3.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The same exact 1f check as code 1231; timeTrained plays no part in this
                    // branch.
                    if (milestonePercent == 1f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard3.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard3.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 9 gives 1.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player3DisplayIndx == 2131)
            {
                // Code 2131 in slot 3 reads zone 9a with the 60 limit.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p3EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard3.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 100 greys the card.
                    if (timeTrained > 60f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard3.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard3.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 72.2 truncates to 72, and 72 / 5 gives 14.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player3DisplayIndx == 3131)
            {
                // Code 3131 in slot 3 reads zone 9a with the 240 limit.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p3EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard3.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 230 keeps gold.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard3.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard3.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 5.5 truncates to 5, and 5 / 5 gives 1.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player3DisplayIndx == 4131 || TrainingManager.player3DisplayIndx == 5131)
            {
                // Codes 4131 and 5131 share this zone 9a branch in slot 3.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p3EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard3.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The 240 limit applies to both codes.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard3.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard3.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 110 gives 22.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player3DisplayIndx == 1141)
            {
                // Code 1141 in slot 3 reads the zone 10a stop flag and zone10aStartGoldCost.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p3EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard3.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // 240 limit for this zone 10a code.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard3.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard3.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 46.6 truncates to 46, and 46 / 5 gives 9.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player3DisplayIndx == 1241)
            {
                // Code 1241 in slot 3 reads zone 10a with the milestone test.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p3EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard3.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // Only a milestonePercent of exactly 1f, or greyOn, greys this gold card.
                    if (milestonePercent == 1f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard3.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard3.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 0 gives 0, which the floor raises to 1.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player3DisplayIndx == 1341)
            {
                // Code 1341 in slot 3 reads zone 10a with the milestone test.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p3EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard3.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The exact-equality milestone test again; no time limit applies to this code
                    // in slot 3.
                    if (milestonePercent == 1f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard3.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard3.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 76 gives 15.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player3DisplayIndx == 2141)
            {
                // Code 2141 in slot 3 reads zone 10a with the 60 limit.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p3EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard3.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 60 keeps gold, and 61 greys it.
                    if (timeTrained > 60f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard3.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard3.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 20.2 truncates to 20, and 20 / 5 gives 4.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player3DisplayIndx == 3141)
            {
                // Code 3141 in slot 3 reads zone 10a with the 240 limit.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p3EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard3.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 300 greys the card.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard3.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard3.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 34 gives 6.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player3DisplayIndx == 4141 || TrainingManager.player3DisplayIndx == 5141)
            {
                // Codes 4141 and 5141 share this zone 10a branch in slot 3.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p3EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard3.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The 240 limit applies to both codes.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard3.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard3.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 58.9 truncates to 58, and 58 / 5 gives 11.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard3.SetActive(false);
                        diamondcard3.SetActive(false);
                    }
                }
            }
            else
            {
                // An unlisted code in slot 3 sets p3EnergyOn to 1 and leaves the grey card from
                // the top of the method.
                playerTapEnergy.p3EnergyOn = 1;
            }
        }
        // Slot 4 block. It reads player4DisplayIndx, writes p4EnergyOn and switches goldcard4 and
        // diamondcard4. Every 12x1 and 13x1 code here, including 1211 and 1311, greys gold on
        // milestonePercent.
        if (playerObject == "Player4")
        {
            // Hides the cards of slots 1, 2, 3 and 5 so only slot 4's pair can show.
            goldcard1.SetActive(false);
            goldcard2.SetActive(false);
            goldcard3.SetActive(false);
            goldcard5.SetActive(false);
            diamondcard1.SetActive(false);
            diamondcard2.SetActive(false);
            diamondcard3.SetActive(false);
            diamondcard5.SetActive(false);

            // Code 0 keeps grey and sets p4EnergyOn to 1.
            if (TrainingManager.player4DisplayIndx == 0)
            {
                greycard.SetActive(true);
                playerTapEnergy.p4EnergyOn = 1;
            }
            else if (TrainingManager.player4DisplayIndx == 1111)
            {
                // Code 1111 in slot 4 reads zone 7a with the 240 limit.
                if (TimerMaster.timerStoped7a == 1)
                {
                    // Gold clears slot 4's energy flag, and the flag stays 0 even after a grey
                    // cover.
                    playerTapEnergy.p4EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard4.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 245 greys the card.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    // Running zone 7a timer: diamondcard4 shows and p4EnergyOn is left as it was.
                    goldcard4.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard4.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 43 gives 8.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    // Only greyOn can cover the diamond card on this path.
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player4DisplayIndx == 1211)
            {
                // Code 1211 in slot 4 reads zone 7a, but unlike slot 3 it greys on the milestone
                // rather than a 300 limit.
                if (TimerMaster.timerStoped7a == 1)
                {
                    playerTapEnergy.p4EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard4.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // milestonePercent must be exactly 1f; a timeTrained of 1000 alone keeps gold
                    // for this code in slot 4.
                    if (milestonePercent == 1f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    goldcard4.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard4.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 16.4 truncates to 16, and 16 / 5 gives 3.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player4DisplayIndx == 1311)
            {
                // Code 1311 in slot 4 reads zone 7a with the milestone test.
                if (TimerMaster.timerStoped7a == 1)
                {
                    playerTapEnergy.p4EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard4.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The exact 1f milestone check replaces slot 1's 480 limit for this code.
                    if (milestonePercent == 1f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    goldcard4.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard4.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 130 gives 26.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player4DisplayIndx == 2111)
            {
                // Code 2111 in slot 4 reads zone 7a with the 60 limit.
                if (TimerMaster.timerStoped7a == 1)
                {
                    playerTapEnergy.p4EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard4.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 62 greys the card.
                    if (timeTrained > 60f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    goldcard4.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard4.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 4.4 gives 0, so the floor shows 1.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player4DisplayIndx == 3111)
            {
                // Code 3111 in slot 4 reads zone 7a with the 240 limit.
                if (TimerMaster.timerStoped7a == 1)
                {
                    playerTapEnergy.p4EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard4.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 150 keeps gold.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    goldcard4.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard4.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 57.3 truncates to 57, and 57 / 5 gives 11.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player4DisplayIndx == 4111 || TrainingManager.player4DisplayIndx == 5111)
            {
                // Codes 4111 and 5111 share this zone 7a branch in slot 4.
                if (TimerMaster.timerStoped7a == 1)
                {
                    playerTapEnergy.p4EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard4.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The 240 limit applies to both codes.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    goldcard4.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard4.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 25 gives 5.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player4DisplayIndx == 1121)
            {
                // Code 1121 in slot 4 reads the zone 8a stop flag and zone8aStartGoldCost.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p4EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard4.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // 240 limit for this zone 8a code.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard4.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard4.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 69.9 truncates to 69, and 69 / 5 gives 13.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player4DisplayIndx == 1221)
            {
                // Code 1221 in slot 4 reads zone 8a with the milestone test.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p4EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard4.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // Exactly 1f greys the card; 0.5 keeps gold.
                    if (milestonePercent == 1f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard4.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard4.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 36 gives 7.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player4DisplayIndx == 1321)
            {
                // Code 1321 in slot 4 reads zone 8a with the milestone test.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p4EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard4.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The same exact milestone check; training time is not read here.
                    if (milestonePercent == 1f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard4.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard4.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 1.9 truncates to 1, giving 0 before the floor sets 1.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player4DisplayIndx == 2121)
            {
                // Code 2121 in slot 4 reads zone 8a with the 60 limit.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p4EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard4.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 80 greys the card.
                    if (timeTrained > 60f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard4.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard4.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 85 gives 17.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player4DisplayIndx == 3121)
            {
                // Code 3121 in slot 4 reads zone 8a with the 240 limit.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p4EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard4.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 240.1 greys the card.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard4.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard4.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 22.8 truncates to 22, and 22 / 5 gives 4.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player4DisplayIndx == 4121 || TrainingManager.player4DisplayIndx == 5121)
            {
                // Codes 4121 and 5121 share this zone 8a branch in slot 4.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p4EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard4.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The 240 limit applies to both codes.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard4.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard4.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 300 gives 60.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
            }


            else if (TrainingManager.player4DisplayIndx == 1131)
            {
                // Code 1131 in slot 4 reads the zone 9a stop flag and zone9aStartGoldCost.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p4EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard4.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // 240 limit for this zone 9a code.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard4.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard4.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 48.1 truncates to 48, and 48 / 5 gives 9.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player4DisplayIndx == 1231)
            {
                // Code 1231 in slot 4 reads zone 9a with the milestone test.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p4EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard4.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // milestonePercent equal to 1f, or greyOn, greys the card; nothing else does.
                    if (milestonePercent == 1f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard4.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard4.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 11 gives 2.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player4DisplayIndx == 1331)
            {
                // Code 1331 in slot 4 reads zone 9a with the milestone test.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p4EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard4.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // Exact 1f equality; 1.0001 would keep gold.
                    if (milestonePercent == 1f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard4.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard4.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 3.3 gives 0, which the floor raises to 1.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player4DisplayIndx == 2131)
            {
                // Code 2131 in slot 4 reads zone 9a with the 60 limit.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p4EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard4.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 59.9 keeps gold.
                    if (timeTrained > 60f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard4.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard4.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 94.7 truncates to 94, and 94 / 5 gives 18.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player4DisplayIndx == 3131)
            {
                // Code 3131 in slot 4 reads zone 9a with the 240 limit.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p4EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard4.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 243 greys the card.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard4.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard4.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 65 gives 13.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player4DisplayIndx == 4131 || TrainingManager.player4DisplayIndx == 5131)
            {
                // Codes 4131 and 5131 share this zone 9a branch in slot 4.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p4EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard4.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The 240 limit applies to both codes.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard4.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard4.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 28.6 truncates to 28, and 28 / 5 gives 5.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player4DisplayIndx == 1141)
            {
                // Code 1141 in slot 4 reads the zone 10a stop flag and zone10aStartGoldCost.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p4EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard4.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // 240 limit for this zone 10a code.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard4.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard4.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 75 gives 15.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player4DisplayIndx == 1241)
            {
                // Code 1241 in slot 4 reads zone 10a with the milestone test.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p4EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard4.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // Only an exact milestonePercent of 1f, or greyOn, greys this card.
                    if (milestonePercent == 1f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard4.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard4.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 6 gives 1.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player4DisplayIndx == 1341)
            {
                // Code 1341 in slot 4 reads zone 10a with the milestone test.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p4EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard4.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The milestone check again; no time limit applies to this code in slot 4.
                    if (milestonePercent == 1f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard4.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard4.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 52.2 truncates to 52, and 52 / 5 gives 10.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player4DisplayIndx == 2141)
            {
                // Code 2141 in slot 4 reads zone 10a with the 60 limit.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p4EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard4.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 120 greys the card.
                    if (timeTrained > 60f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard4.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard4.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 0.5 truncates to 0, so the floor shows 1.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player4DisplayIndx == 3141)
            {
                // Code 3141 in slot 4 reads zone 10a with the 240 limit.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p4EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard4.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 220 keeps gold.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard4.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard4.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 99 gives 19.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player4DisplayIndx == 4141 || TrainingManager.player4DisplayIndx == 5141)
            {
                // Codes 4141 and 5141 share this zone 10a branch in slot 4.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p4EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard4.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The 240 limit applies to both codes.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard4.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard4.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 41.7 truncates to 41, and 41 / 5 gives 8.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard4.SetActive(false);
                        diamondcard4.SetActive(false);
                    }
                }
            }
            else
            {
                // An unlisted code in slot 4 sets p4EnergyOn to 1 and leaves the grey card on.
                playerTapEnergy.p4EnergyOn = 1;
            }
        }
        // Slot 5 block. It reads player5DisplayIndx, writes p5EnergyOn and switches goldcard5 and
        // diamondcard5. Its limit tests match slot 4's code for code, milestone checks included.
        if (playerObject == "Player5")
        {
            // Hides the cards of slots 1 to 4 so only slot 5's pair can show.
            goldcard1.SetActive(false);
            goldcard2.SetActive(false);
            goldcard3.SetActive(false);
            goldcard4.SetActive(false);
            diamondcard1.SetActive(false);
            diamondcard2.SetActive(false);
            diamondcard3.SetActive(false);
            diamondcard4.SetActive(false);

            // Code 0 keeps grey and sets p5EnergyOn to 1.
            if (TrainingManager.player5DisplayIndx == 0)
            {
                greycard.SetActive(true);
                playerTapEnergy.p5EnergyOn = 1;
            }
            else if (TrainingManager.player5DisplayIndx == 1111)
            {
                // Code 1111 in slot 5 reads zone 7a with the 240 limit.
                if (TimerMaster.timerStoped7a == 1)
                {
                    // Gold clears slot 5's energy flag, and the flag stays 0 even after a grey
                    // cover.
                    playerTapEnergy.p5EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard5.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 260 greys the card.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    // Running zone 7a timer: diamondcard5 shows and p5EnergyOn is unchanged.
                    goldcard5.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard5.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 32.5 truncates to 32, and 32 / 5 gives 6.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    // greyOn is the only cover for the diamond card.
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player5DisplayIndx == 1211)
            {
                // Code 1211 in slot 5 reads zone 7a with the milestone test, as in slot 4.
                if (TimerMaster.timerStoped7a == 1)
                {
                    playerTapEnergy.p5EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard5.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // milestonePercent must be exactly 1f to grey this card; training time is
                    // ignored.
                    if (milestonePercent == 1f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    goldcard5.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard5.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 14 gives 2.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player5DisplayIndx == 1311)
            {
                // Code 1311 in slot 5 reads zone 7a with the milestone test.
                if (TimerMaster.timerStoped7a == 1)
                {
                    playerTapEnergy.p5EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard5.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The exact 1f check stands in for slot 1's 480 limit.
                    if (milestonePercent == 1f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    goldcard5.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard5.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 505.5 truncates to 505, and 505 / 5 gives 101.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player5DisplayIndx == 2111)
            {
                // Code 2111 in slot 5 reads zone 7a with the 60 limit.
                if (TimerMaster.timerStoped7a == 1)
                {
                    playerTapEnergy.p5EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard5.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 61 greys the card.
                    if (timeTrained > 60f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    goldcard5.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard5.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 4 gives 0, so the floor shows 1.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player5DisplayIndx == 3111)
            {
                // Code 3111 in slot 5 reads zone 7a with the 240 limit.
                if (TimerMaster.timerStoped7a == 1)
                {
                    playerTapEnergy.p5EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard5.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 200 keeps gold.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    goldcard5.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard5.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 53 gives 10.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player5DisplayIndx == 4111 || TrainingManager.player5DisplayIndx == 5111)
            {
                // Codes 4111 and 5111 share this zone 7a branch in slot 5.
                if (TimerMaster.timerStoped7a == 1)
                {
                    playerTapEnergy.p5EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard5.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone7aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The 240 limit applies to both codes.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped7a == 0)
                {
                    goldcard5.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard5.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 19.2 truncates to 19, and 19 / 5 gives 3.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player5DisplayIndx == 1121)
            {
                // Code 1121 in slot 5 reads the zone 8a stop flag and zone8aStartGoldCost.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p5EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard5.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // 240 limit for this zone 8a code.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard5.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard5.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 80 gives 16.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player5DisplayIndx == 1221)
            {
                // Code 1221 in slot 5 reads zone 8a with the milestone test.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p5EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard5.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // An exact 1f milestone greys the card; 0.9 keeps gold.
                    if (milestonePercent == 1f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard5.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard5.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 8.8 truncates to 8, and 8 / 5 gives 1.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player5DisplayIndx == 1321)
            {
                // Code 1321 in slot 5 reads zone 8a with the milestone test.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p5EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard5.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The exact milestone check; no time limit here.
                    if (milestonePercent == 1f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard5.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard5.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 145 gives 29.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player5DisplayIndx == 2121)
            {
                // Code 2121 in slot 5 reads zone 8a with the 60 limit.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p5EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard5.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 60 keeps gold.
                    if (timeTrained > 60f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard5.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard5.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 2.2 gives 0, which the floor raises to 1.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player5DisplayIndx == 3121)
            {
                // Code 3121 in slot 5 reads zone 8a with the 240 limit.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p5EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard5.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 250 greys the card.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard5.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard5.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 61.1 truncates to 61, and 61 / 5 gives 12.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player5DisplayIndx == 4121 || TrainingManager.player5DisplayIndx == 5121)
            {
                // Codes 4121 and 5121 share this zone 8a branch in slot 5.
                if (TimerMaster.timerStoped8a == 1)
                {
                    playerTapEnergy.p5EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard5.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone8aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The 240 limit applies to both codes.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped8a == 0)
                {
                    goldcard5.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard5.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 38 gives 7.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
            }


            else if (TrainingManager.player5DisplayIndx == 1131)
            {
                // Code 1131 in slot 5 reads the zone 9a stop flag and zone9aStartGoldCost.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p5EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard5.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // 240 limit for this zone 9a code.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard5.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard5.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 49.9 truncates to 49, and 49 / 5 gives 9.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player5DisplayIndx == 1231)
            {
                // Code 1231 in slot 5 reads zone 9a with the milestone test.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p5EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard5.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // Exactly 1f, or greyOn, greys this card.
                    if (milestonePercent == 1f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard5.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard5.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 70 gives 14.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player5DisplayIndx == 1331)
            {
                // Code 1331 in slot 5 reads zone 9a with the milestone test.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p5EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard5.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The exact milestone check; timeTrained is not read.
                    if (milestonePercent == 1f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard5.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard5.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 3 gives 0, so the floor shows 1.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player5DisplayIndx == 2131)
            {
                // Code 2131 in slot 5 reads zone 9a with the 60 limit.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p5EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard5.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 66 greys the card.
                    if (timeTrained > 60f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard5.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard5.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 91.4 truncates to 91, and 91 / 5 gives 18.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player5DisplayIndx == 3131)
            {
                // Code 3131 in slot 5 reads zone 9a with the 240 limit.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p5EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard5.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 240 keeps gold.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard5.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard5.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 20 gives 4.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player5DisplayIndx == 4131 || TrainingManager.player5DisplayIndx == 5131)
            {
                // Codes 4131 and 5131 share this zone 9a branch in slot 5.
                if (TimerMaster.timerStoped9a == 1)
                {
                    playerTapEnergy.p5EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard5.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone9aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The 240 limit applies to both codes.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped9a == 0)
                {
                    goldcard5.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard5.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 27.3 truncates to 27, and 27 / 5 gives 5.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player5DisplayIndx == 1141)
            {
                // Code 1141 in slot 5 reads the zone 10a stop flag and zone10aStartGoldCost.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p5EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard5.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // 240 limit for this zone 10a code.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard5.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard5.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 115 gives 23.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player5DisplayIndx == 1241)
            {
                // Code 1241 in slot 5 reads zone 10a with the milestone test.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p5EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard5.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // Only an exact 1f milestone, or greyOn, greys this card.
                    if (milestonePercent == 1f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard5.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard5.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 9.5 truncates to 9, and 9 / 5 gives 1.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player5DisplayIndx == 1341)
            {
                // Code 1341 in slot 5 reads zone 10a with the milestone test.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p5EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard5.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The exact milestone check; no time limit applies here.
                    if (milestonePercent == 1f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard5.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard5.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 42 gives 8.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player5DisplayIndx == 2141)
            {
                // Code 2141 in slot 5 reads zone 10a with the 60 limit.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p5EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard5.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 90 greys the card.
                    if (timeTrained > 60f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard5.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard5.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 1.1 truncates to 1, giving 0 before the floor sets 1.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
            }

            else if (TrainingManager.player5DisplayIndx == 3141)
            {
                // Code 3141 in slot 5 reads zone 10a with the 240 limit.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p5EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard5.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // timeTrained 239 keeps gold.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard5.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard5.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 67 gives 13.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
            }
            else if (TrainingManager.player5DisplayIndx == 4141 || TrainingManager.player5DisplayIndx == 5141)
            {
                // Codes 4141 and 5141 share this zone 10a branch in slot 5.
                if (TimerMaster.timerStoped10a == 1)
                {
                    playerTapEnergy.p5EnergyOn = 0;
                    greycard.SetActive(false);
                    goldcard5.SetActive(true);
                    CardCostText.color = new Color(0.898f, 0.812f, 0.309f);
                    goldCardCost = TimerMaster.zone10aStartGoldCost;
                    CardCostText.text = goldCardCost.ToString();
                    // The 240 limit applies to both codes.
                    if (timeTrained > 240f || greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
                else if (TimerMaster.timerStoped10a == 0)
                {
                    goldcard5.SetActive(false);
                    greycard.SetActive(false);
                    diamondcard5.SetActive(true);
                    CardCostText.color = new Color(0.333f, 0.772f, 0.843f);
                    // timeLeft 33.9 truncates to 33, and 33 / 5 gives 6.
                    diamondcost = (int)timeLeft / 5;
                    if (diamondcost < 1)
                    {
                        diamondcost = 1;
                    }
                    CardCostText.text = diamondcost.ToString();
                    if (greyOn == true)
                    {
                        greycard.SetActive(true);
                        goldcard5.SetActive(false);
                        diamondcard5.SetActive(false);
                    }
                }
            }
            else
            {
                // A code no branch lists leaves the grey card on and sets slot 5's energy flag.
                playerTapEnergy.p5EnergyOn = 1;
            }
        }
    }
}
