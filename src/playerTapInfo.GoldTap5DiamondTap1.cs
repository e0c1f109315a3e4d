/*
 * Spends gold or diamond cards on zone timers, based on which player object was tapped and on that
 * player's display index in TrainingManager. startTrainTimer5 handles the object named Player5.
 * For one of seven listed indexes in each of four groups (those ending in 11, 21, 31 and 41), it
 * checks the gold balance and the player's energy against a zone cap, deducts gold and writes 0 to
 * one TimerMaster timerStoped field. diamond1pressed handles Player1 with the same index groups.
 * It checks only the diamond balance and pushes one TrainingManager zone time forward by timeLeft
 * less 0.05. Whatever branch ran, both methods write both card balances to PlayerPrefs, save, and
 * call BackupProfileData.backup.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public partial class playerTapInfo : MonoBehaviour , IPointerClickHandler
{

	/// <summary>
	/// Runs the gold path for Player5. Each listed index picks one of the zones 7a, 8a, 9a or 10a.
	/// The four chains test disjoint values, so at most one deduction happens per call. An index
	/// that is neither 0 nor listed changes nothing but still reaches the save at the end.
	/// </summary>
	public void startTrainTimer5()
	{
	// greyCardButton runs before the name check, so it is called on every tap, including taps on
	// objects other than Player5.
	greyCardButton();

		// playerObject is overwritten on each call with this GameObject's name. The comparison
		// below is exact and case-sensitive, so an object with any other name skips all spending.
		playerObject = gameObject.name;

        if (playerObject == "Player5")
        {
           // Index 0 only activates greycard and spends nothing. It is checked first, so it never
           // reaches the cost tests.
           if (TrainingManager.player5DisplayIndx == 0)
            {
                greycard.SetActive(true);
            }


           else if(TrainingManager.player5DisplayIndx == 1111)
            {
                // Both tests must pass: the balance must cover the cost, and energy must be
                // strictly above the cap. For example, with cost 3, balance 5, energy 40 and cap
                // 40, the energy test fails and nothing is spent; with energy 41 the balance drops
                // to 2.
                if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player5EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap)
                {

                // Because the subtraction only runs after the balance test, the balance stays at
                // zero or above when it starts non-negative and the cost is not negative. A
                // balance equal to the cost ends at exactly 0.
                ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;

                // Only the 7a stop field is written here; no TrainingManager zone time is changed
                // anywhere on the gold path.
                TimerMaster.timerStoped7a = 0;


                }
            }

            else if (TrainingManager.player5DisplayIndx == 1211)
            {
                // Index 1211 repeats the 1111 test and effect exactly. All seven indexes in this
                // chain share zone 7a's cost, cap and stop field, so changing one rule means
                // editing all seven blocks.
                if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player5EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap)
                {

                ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;


                TimerMaster.timerStoped7a = 0;


                }
            }
            else if (TrainingManager.player5DisplayIndx == 1311)
            {
                if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player5EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap)
                {

                    ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;

                    TimerMaster.timerStoped7a = 0;


                }
            }

            else if (TrainingManager.player5DisplayIndx == 2111)
            {
                if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player5EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap)
                {

                    ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;

                    TimerMaster.timerStoped7a = 0;


                }
            }
            else if (TrainingManager.player5DisplayIndx == 3111)
            {
                if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player5EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap)
                {

                    ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;

                    TimerMaster.timerStoped7a = 0;


                }
            }
            else if (TrainingManager.player5DisplayIndx == 4111)
            {
                if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player5EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap)
                {

                    ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;

                    TimerMaster.timerStoped7a = 0;


                }
            }
            else if (TrainingManager.player5DisplayIndx == 5111)
            {
                // 5111 is the last value of the 7a chain. Any other nonzero index falls through
                // here and is tested again by the 8a, 9a and 10a chains below.
                if (TimerMaster.zone7aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player5EnergyCurrent > PlayerStadiumManager.zone7aMilestoneCap)
                {

                    ZoneManager.currentGoldCardQuantity -= TimerMaster.zone7aStartGoldCost;

                    TimerMaster.timerStoped7a = 0;


                }
            }

            // This chain starts with a fresh if rather than else if, so it is tested even after a
            // 7a branch has run. That stays harmless only because its indexes, all ending in 21,
            // never equal a 7a index.
            if (TrainingManager.player5DisplayIndx == 1121)
            {
                // This is the same two-part test as zone 7a, but it reads zone8aStartGoldCost and
                // zone8aMilestoneCap, so each zone can charge and require different amounts.
                if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player5EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap)
                {

                    ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;

                    // Writes 0 to the 8a stop field and leaves the 7a, 9a and 10a fields
                    // untouched.
                    TimerMaster.timerStoped8a = 0;


                }
            }

            else if (TrainingManager.player5DisplayIndx == 1221)
            {
                if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player5EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap)
                {

                    ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;

                    TimerMaster.timerStoped8a = 0;


                }
            }
            else if (TrainingManager.player5DisplayIndx == 1321)
            {
                if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player5EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap)
                {

                    ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;

                    TimerMaster.timerStoped8a = 0;


                }
            }

            else if (TrainingManager.player5DisplayIndx == 2121)
            {
                if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player5EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap)
                {

                    ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;

                    TimerMaster.timerStoped8a = 0;


                }
            }
            else if (TrainingManager.player5DisplayIndx == 3121)
            {
                if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player5EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap)
                {

                    ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;

                    TimerMaster.timerStoped8a = 0;


                }
            }
            else if (TrainingManager.player5DisplayIndx == 4121)
            {
                if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player5EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap)
                {

                    ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;

                    TimerMaster.timerStoped8a = 0;


                }
            }
            else if (TrainingManager.player5DisplayIndx == 5121)
            {
                // Last of the 8a indexes. As with 7a, a balance short by even one card, or energy
                // equal to the cap, leaves all state unchanged.
                if (TimerMaster.zone8aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player5EnergyCurrent > PlayerStadiumManager.zone8aMilestoneCap)
                {

                    ZoneManager.currentGoldCardQuantity -= TimerMaster.zone8aStartGoldCost;

                    TimerMaster.timerStoped8a = 0;


                }
            }

            // Zone 9a chain, selected by indexes ending in 31; it is again a separate if that
            // relies on disjoint values.
            if (TrainingManager.player5DisplayIndx == 1131)
            {
                // Cost and cap come from the 9a fields. For example, cost 4 with balance 3 fails
                // the first test, and && short-circuits, so energy is never compared.
                if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player5EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap)
                {

                    ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;

                    TimerMaster.timerStoped9a = 0;


                }
            }

            else if (TrainingManager.player5DisplayIndx == 1231)
            {
                if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player5EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap)
                {

                    ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;

                    TimerMaster.timerStoped9a = 0;


                }
            }
            else if (TrainingManager.player5DisplayIndx == 1331)
            {
                if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player5EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap)
                {

                    ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;

                    TimerMaster.timerStoped9a = 0;


                }
            }

            else if (TrainingManager.player5DisplayIndx == 2131)
            {
                if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player5EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap)
                {

                    ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;

                    TimerMaster.timerStoped9a = 0;


                }
            }
            else if (TrainingManager.player5DisplayIndx == 3131)
            {
                if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player5EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap)
                {

                    ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;

                    TimerMaster.timerStoped9a = 0;


                }
            }
            else if (TrainingManager.player5DisplayIndx == 4131)
            {
                if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player5EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap)
                {

                    ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;

                    TimerMaster.timerStoped9a = 0;


                }
            }
            else if (TrainingManager.player5DisplayIndx == 5131)
            {
                if (TimerMaster.zone9aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player5EnergyCurrent > PlayerStadiumManager.zone9aMilestoneCap)
                {

                    ZoneManager.currentGoldCardQuantity -= TimerMaster.zone9aStartGoldCost;

                    TimerMaster.timerStoped9a = 0;


                }
            }

            // Zone 10a chain, selected by indexes ending in 41; the Player5 block ends after it.
            if (TrainingManager.player5DisplayIndx == 1141)
            {
                if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player5EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap)
                {

                    ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;

                    // Writes 0 to the 10a stop field only.
                    TimerMaster.timerStoped10a = 0;


                }
            }

            else if (TrainingManager.player5DisplayIndx == 1241)
            {
                if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player5EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap)
                {

                    ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;

                    TimerMaster.timerStoped10a = 0;


                }
            }
            else if (TrainingManager.player5DisplayIndx == 1341)
            {
                if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player5EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap)
                {

                    ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;

                    TimerMaster.timerStoped10a = 0;


                }
            }

            else if (TrainingManager.player5DisplayIndx == 2141)
            {
                if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player5EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap)
                {

                    ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;

                    TimerMaster.timerStoped10a = 0;


                }
            }
            else if (TrainingManager.player5DisplayIndx == 3141)
            {
                if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player5EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap)
                {

                    ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;

                    TimerMaster.timerStoped10a = 0;


                }
            }
            else if (TrainingManager.player5DisplayIndx == 4141)
            {
                if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player5EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap)
                {

                    ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;

                    TimerMaster.timerStoped10a = 0;


                }
            }
            else if (TrainingManager.player5DisplayIndx == 5141)
            {
                if (TimerMaster.zone10aStartGoldCost <= ZoneManager.currentGoldCardQuantity && playerTapEnergy.player5EnergyCurrent > PlayerStadiumManager.zone10aMilestoneCap)
                {

                    ZoneManager.currentGoldCardQuantity -= TimerMaster.zone10aStartGoldCost;

                    TimerMaster.timerStoped10a = 0;


                }
            }
        }

        // The save below runs on every call, even when the name check failed or no branch spent
        // anything; in those cases it rewrites unchanged balances.
        PlayerPrefs.SetInt("currentGoldCardPrefs", ZoneManager.currentGoldCardQuantity);

        // The diamond balance is written too, although this method never changes it, so both
        // stored values stay in step with ZoneManager.
        PlayerPrefs.SetInt("currentDiamondCardPrefs", ZoneManager.currentDiamondCardQuantity);

        // PlayerPrefs.Save flushes both SetInt values to persistent storage. Without it they are
        // written only when Unity saves prefs on its own, such as on a normal quit.
        PlayerPrefs.Save();


        // backup is called after Save, so it runs once the new balances are stored.
        BackupProfileData.backup();

    }



    /// <summary>
    /// Runs the diamond path for Player1 with the same index groups as startTrainTimer5, but under
    /// different rules. The price is diamondcost, there is no energy test, and a match moves a
    /// TrainingManager zone time forward instead of writing a TimerMaster field.
    /// </summary>
    public void diamond1pressed()
    {

		// diamondcost is read once into cost, so every branch below tests and deducts the same
		// amount within this call.
		int cost = diamondcost;

		// As in the gold path, greyCardButton runs before the name check, on every call.
		greyCardButton();

        playerObject = gameObject.name;

        // Only the object named Player1 is handled, and player1DisplayIndx is the index read
        // throughout this block.
        if (playerObject == "Player1")
        {
            // Index 0 activates greycard without spending, the same as for Player5.
            if (TrainingManager.player1DisplayIndx == 0)
            {
                greycard.SetActive(true);
            }
            else if(TrainingManager.player1DisplayIndx == 1111)
            {
                // Only the diamond balance is checked. With cost 2 and a balance of 2, the test
                // passes and the balance drops to 0; with a balance of 1, nothing happens.
                if (cost <= ZoneManager.currentDiamondCardQuantity)
                {

                    // The deduction and the time change sit inside the same test, so time is never
                    // added unless diamonds were taken first.
                    ZoneManager.currentDiamondCardQuantity -= cost;

                    // Adds the remaining time to the zone timer, minus 0.05. For example, a
                    // zone7aTime of 10 with timeLeft 30 becomes 39.95. The 0.05 keeps the result
                    // just short of the full sum.
                    TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - .05f;

                }
            }

            else if (TrainingManager.player1DisplayIndx == 1211)
            {
                // Same 7a rule for index 1211; the seven 7a indexes are the same set used in
                // startTrainTimer5.
                if (cost <= ZoneManager.currentDiamondCardQuantity)
                {

                    ZoneManager.currentDiamondCardQuantity -= cost;

                    TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - .05f;

                }
            }
            else if (TrainingManager.player1DisplayIndx == 1311)
            {
                if (cost <= ZoneManager.currentDiamondCardQuantity)
                {

                    ZoneManager.currentDiamondCardQuantity -= cost;

                    TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - .05f;

                }
            }

            else if (TrainingManager.player1DisplayIndx == 2111)
            {
                if (cost <= ZoneManager.currentDiamondCardQuantity)
                {

                    ZoneManager.currentDiamondCardQuantity -= cost;

                    TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - .05f;

                }
            }
            else if (TrainingManager.player1DisplayIndx == 3111)
            {
                if (cost <= ZoneManager.currentDiamondCardQuantity)
                {

                    ZoneManager.currentDiamondCardQuantity -= cost;

                    TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - .05f;

                }
            }
            else if (TrainingManager.player1DisplayIndx == 4111)
            {
                if (cost <= ZoneManager.currentDiamondCardQuantity)
                {

                    ZoneManager.currentDiamondCardQuantity -= cost;

                    TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - .05f;

                }
            }
            else if (TrainingManager.player1DisplayIndx == 5111)
            {
                if (cost <= ZoneManager.currentDiamondCardQuantity)
                {

                    ZoneManager.currentDiamondCardQuantity -= cost;

                    TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - .05f;

                }
            }

			// Zone 8a chain, a separate if as in the gold path. Its indexes end in 21 and never
			// collide with the 7a values, so at most one branch runs.
			if (TrainingManager.player1DisplayIndx == 1121)
			{
				// Same cost test; the diamond price is one value for all zones here, unlike the
				// per-zone gold costs.
				if (cost <= ZoneManager.currentDiamondCardQuantity)
				{

					ZoneManager.currentDiamondCardQuantity -= cost;

					// Same skip rule as zone 7a, but applied to zone8aTime.
					TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - .05f;

				}
			}

			else if (TrainingManager.player1DisplayIndx == 1221)
			{
				if (cost <= ZoneManager.currentDiamondCardQuantity)
				{

					ZoneManager.currentDiamondCardQuantity -= cost;

					TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - .05f;

				}
			}
			else if (TrainingManager.player1DisplayIndx == 1321)
			{
				if (cost <= ZoneManager.currentDiamondCardQuantity)
				{

					ZoneManager.currentDiamondCardQuantity -= cost;

					TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - .05f;

				}
			}

			else if (TrainingManager.player1DisplayIndx == 2121)
			{
				if (cost <= ZoneManager.currentDiamondCardQuantity)
				{

					ZoneManager.currentDiamondCardQuantity -= cost;

					TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - .05f;

				}
			}
			else if (TrainingManager.player1DisplayIndx == 3121)
			{
				if (cost <= ZoneManager.currentDiamondCardQuantity)
				{

					ZoneManager.currentDiamondCardQuantity -= cost;

					TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - .05f;

				}
			}
			else if (TrainingManager.player1DisplayIndx == 4121)
			{
				if (cost <= ZoneManager.currentDiamondCardQuantity)
				{

					ZoneManager.currentDiamondCardQuantity -= cost;

					TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - .05f;

				}
			}
			else if (TrainingManager.player1DisplayIndx == 5121)
			{
				if (cost <= ZoneManager.currentDiamondCardQuantity)
				{

					ZoneManager.currentDiamondCardQuantity -= cost;

					TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - .05f;

				}
			}
			// Zone 9a chain, selected by indexes ending in 31.
			if (TrainingManager.player1DisplayIndx == 1131)
			{
				if (cost <= ZoneManager.currentDiamondCardQuantity)
				{

					ZoneManager.currentDiamondCardQuantity -= cost;

					// Same skip rule, but applied to zone9aTime.
					TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - .05f;

				}
			}

			else if (TrainingManager.player1DisplayIndx == 1231)
			{
				if (cost <= ZoneManager.currentDiamondCardQuantity)
				{

					ZoneManager.currentDiamondCardQuantity -= cost;

					TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - .05f;

				}
			}
			else if (TrainingManager.player1DisplayIndx == 1331)
			{
				if (cost <= ZoneManager.currentDiamondCardQuantity)
				{

					ZoneManager.currentDiamondCardQuantity -= cost;

					TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - .05f;

				}
			}

			else if (TrainingManager.player1DisplayIndx == 2131)
			{
				if (cost <= ZoneManager.currentDiamondCardQuantity)
				{

					ZoneManager.currentDiamondCardQuantity -= cost;

					TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - .05f;

				}
			}
			else if (TrainingManager.player1DisplayIndx == 3131)
			{
				if (cost <= ZoneManager.currentDiamondCardQuantity)
				{

					ZoneManager.currentDiamondCardQuantity -= cost;

					TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - .05f;

				}
			}
			else if (TrainingManager.player1DisplayIndx == 4131)
			{
				if (cost <= ZoneManager.currentDiamondCardQuantity)
				{

					ZoneManager.currentDiamondCardQuantity -= cost;

					TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - .05f;

				}
			}
			else if (TrainingManager.player1DisplayIndx == 5131)
			{
				if (cost <= ZoneManager.currentDiamondCardQuantity)
				{

					ZoneManager.currentDiamondCardQuantity -= cost;

					TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - .05f;

				}
			}

			// Zone 10a chain, selected by indexes ending in 41; the Player1 block ends after it.
			if (TrainingManager.player1DisplayIndx == 1141)
			{
				if (cost <= ZoneManager.currentDiamondCardQuantity)
				{

					ZoneManager.currentDiamondCardQuantity -= cost;

					// Same skip rule, but applied to zone10aTime.
					TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - .05f;

				}
			}

			else if (TrainingManager.player1DisplayIndx == 1241)
			{
				if (cost <= ZoneManager.currentDiamondCardQuantity)
				{

					ZoneManager.currentDiamondCardQuantity -= cost;

					TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - .05f;

				}
			}
			else if (TrainingManager.player1DisplayIndx == 1341)
			{
				if (cost <= ZoneManager.currentDiamondCardQuantity)
				{

					ZoneManager.currentDiamondCardQuantity -= cost;

					TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - .05f;

				}
			}

			else if (TrainingManager.player1DisplayIndx == 2141)
			{
				if (cost <= ZoneManager.currentDiamondCardQuantity)
				{

					ZoneManager.currentDiamondCardQuantity -= cost;

					TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - .05f;

				}
			}
			else if (TrainingManager.player1DisplayIndx == 3141)
			{
				if (cost <= ZoneManager.currentDiamondCardQuantity)
				{

					ZoneManager.currentDiamondCardQuantity -= cost;

					TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - .05f;

				}
			}
			else if (TrainingManager.player1DisplayIndx == 4141)
			{
				if (cost <= ZoneManager.currentDiamondCardQuantity)
				{

					ZoneManager.currentDiamondCardQuantity -= cost;

					TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - .05f;

				}
			}
			else if (TrainingManager.player1DisplayIndx == 5141)
			{
				// Last listed index. Any other nonzero value leaves both balances and all zone
				// times unchanged but still reaches the save.
				if (cost <= ZoneManager.currentDiamondCardQuantity)
				{

					ZoneManager.currentDiamondCardQuantity -= cost;

					TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - .05f;

				}
			}
		}





        // As in startTrainTimer5, both balances are written on every call; here the gold value is
        // the one this method never changes.
        PlayerPrefs.SetInt("currentGoldCardPrefs", ZoneManager.currentGoldCardQuantity);

        PlayerPrefs.SetInt("currentDiamondCardPrefs", ZoneManager.currentDiamondCardQuantity);

        // Flushes both values to storage before the backup runs.
        PlayerPrefs.Save();


        // backup runs after every call, whether or not diamonds were spent.
        BackupProfileData.backup();

    }





}
