/*
 * Turns one player's training state into the numbers and text its training display shows. A
 * display code picks one of four step tables, and that table maps the current trainingValue to a
 * milestonePercent. Each of the five pNmilestoneCalc methods reads one player's code from a static
 * TrainingManager field and calls the matching table, and every table writes the same
 * milestonePercent field of this component. playerBarFill then pushes milestonePercent and
 * timePercent into two UI fill bars, so a new step appears only after a milestone method has run.
 * playerTimeDisplay formats the remaining minutes into hour-and-minute text for two labels.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public partial class playerTapInfo : MonoBehaviour,IPointerClickHandler
{
	/// <summary>
	/// Picks a step table for player 1 by exact match of TrainingManager.player1DisplayIndx against
	/// 28 codes. In every listed code the units digit is 1, and the tens digit runs 1 to 4 without
	/// changing the choice. The other digits decide: 11x1, 21x1 and 31x1 go to recExpFgLevel1Room,
	/// 12x1 to recExpLevel2Room, 13x1 to recLevel3Room, 41x1 to ptLevel1Room and 51x1 to
	/// ryLevel1Room. Any other code, such as 1151 or 0, calls nothing, and milestonePercent keeps
	/// whatever value it last had.
	/// </summary>
	public void p1milestoneCalc()
    {
      if (TrainingManager.player1DisplayIndx == 1111)
        {
            // The table reads this component's own trainingValue, not a per-player one, so the
            // player code only chooses which table is applied to whatever trainingValue is
            // currently held.
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player1DisplayIndx == 1211)
        {
            recExpLevel2Room();
        }
        else if (TrainingManager.player1DisplayIndx == 1311)
        {
            recLevel3Room();
        }
        else if (TrainingManager.player1DisplayIndx == 2111)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player1DisplayIndx == 3111)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player1DisplayIndx == 4111)
        {
            ptLevel1Room();
        }
        else if (TrainingManager.player1DisplayIndx == 5111)
        {
            ryLevel1Room();
        }

        else if (TrainingManager.player1DisplayIndx == 1121)
        {
            // The block for tens digit 2 repeats the tens-digit-1 mapping exactly; for example,
            // 1221 goes to the same table as 1211.
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player1DisplayIndx == 1221)
        {
            recExpLevel2Room();
        }
        else if (TrainingManager.player1DisplayIndx == 1321)
        {
            recLevel3Room();
        }
        else if (TrainingManager.player1DisplayIndx == 2121)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player1DisplayIndx == 3121)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player1DisplayIndx == 4121)
        {
            ptLevel1Room();
        }
        else if (TrainingManager.player1DisplayIndx == 5121)
        {
            ryLevel1Room();
        }
        else if (TrainingManager.player1DisplayIndx == 1131)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player1DisplayIndx == 1231)
        {
            recExpLevel2Room();
        }
        else if (TrainingManager.player1DisplayIndx == 1331)
        {
            recLevel3Room();
        }
        else if (TrainingManager.player1DisplayIndx == 2131)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player1DisplayIndx == 3131)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player1DisplayIndx == 4131)
        {
            ptLevel1Room();
        }
        else if (TrainingManager.player1DisplayIndx == 5131)
        {
            ryLevel1Room();
        }
        else if (TrainingManager.player1DisplayIndx == 1141)
        {
            // The tens-digit-4 block is the last one; a tens digit of 5 or more matches nothing
            // here.
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player1DisplayIndx == 1241)
        {
            recExpLevel2Room();
        }
        else if (TrainingManager.player1DisplayIndx == 1341)
        {
            recLevel3Room();
        }
        else if (TrainingManager.player1DisplayIndx == 2141)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player1DisplayIndx == 3141)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player1DisplayIndx == 4141)
        {
            ptLevel1Room();
        }
        else if (TrainingManager.player1DisplayIndx == 5141)
        {
            ryLevel1Room();
        }
    }

    /// <summary>
    /// Runs the same 28-code dispatch as p1milestoneCalc, keyed on
    /// TrainingManager.player2DisplayIndx. Because the tables write the single milestonePercent
    /// field, calling two pNmilestoneCalc methods in a row keeps only the later result, provided
    /// the later code matches.
    /// </summary>
    public void p2milestoneCalc()
    {
        if (TrainingManager.player2DisplayIndx == 1111)
        {
            // Example: a player2DisplayIndx of 1111 lands here, and recExpFgLevel1Room then sets
            // milestonePercent from the current trainingValue.
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player2DisplayIndx == 1211)
        {
            recExpLevel2Room();
        }
        else if (TrainingManager.player2DisplayIndx == 1311)
        {
            recLevel3Room();
        }
        else if (TrainingManager.player2DisplayIndx == 2111)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player2DisplayIndx == 3111)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player2DisplayIndx == 4111)
        {
            ptLevel1Room();
        }
        else if (TrainingManager.player2DisplayIndx == 5111)
        {
            ryLevel1Room();
        }
        else if (TrainingManager.player2DisplayIndx == 1121)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player2DisplayIndx == 1221)
        {
            recExpLevel2Room();
        }
        else if (TrainingManager.player2DisplayIndx == 1321)
        {
            recLevel3Room();
        }
        else if (TrainingManager.player2DisplayIndx == 2121)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player2DisplayIndx == 3121)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player2DisplayIndx == 4121)
        {
            ptLevel1Room();
        }
        else if (TrainingManager.player2DisplayIndx == 5121)
        {
            ryLevel1Room();
        }
        else if (TrainingManager.player2DisplayIndx == 1131)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player2DisplayIndx == 1231)
        {
            recExpLevel2Room();
        }
        else if (TrainingManager.player2DisplayIndx == 1331)
        {
            recLevel3Room();
        }
        else if (TrainingManager.player2DisplayIndx == 2131)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player2DisplayIndx == 3131)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player2DisplayIndx == 4131)
        {
            ptLevel1Room();
        }
        else if (TrainingManager.player2DisplayIndx == 5131)
        {
            ryLevel1Room();
        }
        else if (TrainingManager.player2DisplayIndx == 1141)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player2DisplayIndx == 1241)
        {
            recExpLevel2Room();
        }
        else if (TrainingManager.player2DisplayIndx == 1341)
        {
            recLevel3Room();
        }
        else if (TrainingManager.player2DisplayIndx == 2141)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player2DisplayIndx == 3141)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player2DisplayIndx == 4141)
        {
            ptLevel1Room();
        }
        else if (TrainingManager.player2DisplayIndx == 5141)
        {
            ryLevel1Room();
        }
    }

    /// <summary>
    /// Runs the same code-to-table dispatch as the other pNmilestoneCalc methods, keyed on
    /// TrainingManager.player3DisplayIndx. An unmatched code leaves milestonePercent untouched.
    /// </summary>
    public void p3milestoneCalc()
    {
        if (TrainingManager.player3DisplayIndx == 1111)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player3DisplayIndx == 1211)
        {
            recExpLevel2Room();
        }
        else if (TrainingManager.player3DisplayIndx == 1311)
        {
            // 13x1 codes are the only ones that reach recLevel3Room, whose steps run up to 1.5
            // rather than 0.5.
            recLevel3Room();
        }
        else if (TrainingManager.player3DisplayIndx == 2111)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player3DisplayIndx == 3111)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player3DisplayIndx == 4111)
        {
            ptLevel1Room();
        }
        else if (TrainingManager.player3DisplayIndx == 5111)
        {
            ryLevel1Room();
        }
        else if (TrainingManager.player3DisplayIndx == 1121)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player3DisplayIndx == 1221)
        {
            recExpLevel2Room();
        }
        else if (TrainingManager.player3DisplayIndx == 1321)
        {
            recLevel3Room();
        }
        else if (TrainingManager.player3DisplayIndx == 2121)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player3DisplayIndx == 3121)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player3DisplayIndx == 4121)
        {
            ptLevel1Room();
        }
        else if (TrainingManager.player3DisplayIndx == 5121)
        {
            ryLevel1Room();
        }
        else if (TrainingManager.player3DisplayIndx == 1131)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player3DisplayIndx == 1231)
        {
            recExpLevel2Room();
        }
        else if (TrainingManager.player3DisplayIndx == 1331)
        {
            recLevel3Room();
        }
        else if (TrainingManager.player3DisplayIndx == 2131)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player3DisplayIndx == 3131)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player3DisplayIndx == 4131)
        {
            ptLevel1Room();
        }
        else if (TrainingManager.player3DisplayIndx == 5131)
        {
            ryLevel1Room();
        }
        else if (TrainingManager.player3DisplayIndx == 1141)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player3DisplayIndx == 1241)
        {
            recExpLevel2Room();
        }
        else if (TrainingManager.player3DisplayIndx == 1341)
        {
            recLevel3Room();
        }
        else if (TrainingManager.player3DisplayIndx == 2141)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player3DisplayIndx == 3141)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player3DisplayIndx == 4141)
        {
            ptLevel1Room();
        }
        else if (TrainingManager.player3DisplayIndx == 5141)
        {
            ryLevel1Room();
        }
    }

    /// <summary>
    /// Runs the same dispatch for TrainingManager.player4DisplayIndx. The 41x1 and 51x1 codes use
    /// tables whose input ranges differ from the others: 4 to 4.5, and 0.005 to 0.05.
    /// </summary>
    public void p4milestoneCalc()
    {
        if (TrainingManager.player4DisplayIndx == 1111)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player4DisplayIndx == 1211)
        {
            recExpLevel2Room();
        }
        else if (TrainingManager.player4DisplayIndx == 1311)
        {
            recLevel3Room();
        }
        else if (TrainingManager.player4DisplayIndx == 2111)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player4DisplayIndx == 3111)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player4DisplayIndx == 4111)
        {
            ptLevel1Room();
        }
        else if (TrainingManager.player4DisplayIndx == 5111)
        {
            ryLevel1Room();
        }
        else if (TrainingManager.player4DisplayIndx == 1121)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player4DisplayIndx == 1221)
        {
            recExpLevel2Room();
        }
        else if (TrainingManager.player4DisplayIndx == 1321)
        {
            recLevel3Room();
        }
        else if (TrainingManager.player4DisplayIndx == 2121)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player4DisplayIndx == 3121)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player4DisplayIndx == 4121)
        {
            ptLevel1Room();
        }
        else if (TrainingManager.player4DisplayIndx == 5121)
        {
            ryLevel1Room();
        }
        else if (TrainingManager.player4DisplayIndx == 1131)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player4DisplayIndx == 1231)
        {
            recExpLevel2Room();
        }
        else if (TrainingManager.player4DisplayIndx == 1331)
        {
            recLevel3Room();
        }
        else if (TrainingManager.player4DisplayIndx == 2131)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player4DisplayIndx == 3131)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player4DisplayIndx == 4131)
        {
            ptLevel1Room();
        }
        else if (TrainingManager.player4DisplayIndx == 5131)
        {
            ryLevel1Room();
        }
        else if (TrainingManager.player4DisplayIndx == 1141)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player4DisplayIndx == 1241)
        {
            recExpLevel2Room();
        }
        else if (TrainingManager.player4DisplayIndx == 1341)
        {
            recLevel3Room();
        }
        else if (TrainingManager.player4DisplayIndx == 2141)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player4DisplayIndx == 3141)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player4DisplayIndx == 4141)
        {
            ptLevel1Room();
        }
        else if (TrainingManager.player4DisplayIndx == 5141)
        {
            ryLevel1Room();
        }
    }

    /// <summary>
    /// Runs the same dispatch for TrainingManager.player5DisplayIndx, with the same 28 codes and
    /// the same fallthrough when no code matches.
    /// </summary>
    public void p5milestoneCalc()
    {
        if (TrainingManager.player5DisplayIndx == 1111)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player5DisplayIndx == 1211)
        {
            recExpLevel2Room();
        }
        else if (TrainingManager.player5DisplayIndx == 1311)
        {
            recLevel3Room();
        }
        else if (TrainingManager.player5DisplayIndx == 2111)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player5DisplayIndx == 3111)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player5DisplayIndx == 4111)
        {
            ptLevel1Room();
        }
        else if (TrainingManager.player5DisplayIndx == 5111)
        {
            ryLevel1Room();
        }
        else if (TrainingManager.player5DisplayIndx == 1121)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player5DisplayIndx == 1221)
        {
            recExpLevel2Room();
        }
        else if (TrainingManager.player5DisplayIndx == 1321)
        {
            recLevel3Room();
        }
        else if (TrainingManager.player5DisplayIndx == 2121)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player5DisplayIndx == 3121)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player5DisplayIndx == 4121)
        {
            ptLevel1Room();
        }
        else if (TrainingManager.player5DisplayIndx == 5121)
        {
            ryLevel1Room();
        }
        else if (TrainingManager.player5DisplayIndx == 1131)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player5DisplayIndx == 1231)
        {
            recExpLevel2Room();
        }
        else if (TrainingManager.player5DisplayIndx == 1331)
        {
            recLevel3Room();
        }
        else if (TrainingManager.player5DisplayIndx == 2131)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player5DisplayIndx == 3131)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player5DisplayIndx == 4131)
        {
            ptLevel1Room();
        }
        else if (TrainingManager.player5DisplayIndx == 5131)
        {
            ryLevel1Room();
        }
        else if (TrainingManager.player5DisplayIndx == 1141)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player5DisplayIndx == 1241)
        {
            recExpLevel2Room();
        }
        else if (TrainingManager.player5DisplayIndx == 1341)
        {
            recLevel3Room();
        }
        else if (TrainingManager.player5DisplayIndx == 2141)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player5DisplayIndx == 3141)
        {
            recExpFgLevel1Room();
        }
        else if (TrainingManager.player5DisplayIndx == 4141)
        {
            ptLevel1Room();
        }
        else if (TrainingManager.player5DisplayIndx == 5141)
        {
            // As in every dispatcher, 5141 is the final check; after it the method simply returns.
            ryLevel1Room();
        }
    }
    /// <summary>
    /// Maps trainingValue 0, 0.1, 0.2, 0.3, 0.4 and 0.5 to milestonePercent 0.042, 0.125, 0.25,
    /// 0.5, 1 and 1 by exact equality. A value outside the list, such as 0.15 or 0.6, does not snap
    /// to the nearest step; it leaves milestonePercent as it was. Example: trainingValue 0.3 gives
    /// a half-filled bar, 0.5.
    /// </summary>
    public void recExpFgLevel1Room()
    {
        if (trainingValue== 0)
        {
            // Even at trainingValue 0 the bar is not empty; the first step already shows 0.042.
            milestonePercent = 0.042f;
        }
        else if (trainingValue==0.1)
        {
            milestonePercent = 0.125f;
        }
        else if (trainingValue==0.2)
        {
            milestonePercent = 0.25f;
        }
        else if (trainingValue==0.3)
        {
            milestonePercent = 0.5f;
        }
        else if (trainingValue==0.4)
        {
            // From 0.4 the bar is full, so the 0.5 step below repeats 1 and never exceeds the 0..1
            // fill range.
            milestonePercent = 1f;
        }
        else if (trainingValue==0.5)
        {
            milestonePercent = 1f;
        }
    }
    /// <summary>
    /// Has the same shape as recExpFgLevel1Room with every input raised by 4. The inputs 4, 4.1,
    /// 4.2, 4.3, 4.4 and 4.5 give 0.042, 0.125, 0.25, 0.5, 1 and 1. Example: trainingValue 4.2 sets
    /// milestonePercent to 0.25, while 0 or 0.2 match nothing and change nothing.
    /// </summary>
    public void ptLevel1Room()
    {
        if (trainingValue == 4 || trainingValue== 4)
        {
            milestonePercent = 0.042f;
        }
        else if (trainingValue == 4.1)
        {
            milestonePercent = 0.125f;
        }
        else if (trainingValue == 4.2)
        {
            milestonePercent = 0.25f;
        }
        else if (trainingValue == 4.3)
        {
            milestonePercent = 0.5f;
        }
        else if (trainingValue == 4.4)
        {
            // The last two steps, 4.4 and 4.5, both give a full bar.
            milestonePercent = 1f;
        }
        else if (trainingValue == 4.5)
        {
            milestonePercent = 1f;
        }
    }
    /// <summary>
    /// Uses a smaller input scale. The inputs 0.005, 0.01, 0.02, 0.03, 0.04 and 0.05 give 0.042,
    /// 0.125, 0.25, 0.5, 1 and 1. Zero is not in the list, so a trainingValue of 0 leaves
    /// milestonePercent unchanged rather than setting the first step.
    /// </summary>
    public void ryLevel1Room()
    {
        if (trainingValue == 0.005)
        {
            milestonePercent = 0.042f;
        }
        else if (trainingValue == 0.01)
        {
            milestonePercent = 0.125f;
        }
        else if (trainingValue == 0.02)
        {
            milestonePercent = 0.25f;
        }
        else if (trainingValue == 0.03)
        {
            milestonePercent = 0.5f;
        }
        else if (trainingValue == 0.04)
        {
            // Example: trainingValue 0.04 fills the bar completely, the same as 0.05.
            milestonePercent = 1f;
        }
        else if (trainingValue == 0.05)
        {
            milestonePercent = 1f;
        }
    }


    /// <summary>
    /// Maps 0, 0.15, 0.3, 0.5, 0.75 and 1 to 0.15, 0.30, 0.50, 0.75, 1 and 1. Up to 0.75, each
    /// output equals the next step's input; for example, 0.3 gives 0.5, which is itself the
    /// following step. Any input off this list leaves milestonePercent unchanged.
    /// </summary>
    public void recExpLevel2Room()
    {
        if (trainingValue == 0)
        {
            milestonePercent = 0.150f;
        }
        else if (trainingValue == 0.15)
        {
            milestonePercent = 0.30f;
        }
        else if (trainingValue == 0.3)
        {
            milestonePercent = 0.50f;
        }
        else if (trainingValue == 0.5)
        {
            milestonePercent = 0.75f;
        }
        else if (trainingValue == 0.75)
        {
            milestonePercent = 1f;
        }
        else if (trainingValue == 1)
        {
            // Both 0.75 and 1 give a full bar, so values past 0.75 in this list do not change the
            // display.
            milestonePercent = 1f;
        }
    }

    /// <summary>
    /// Maps 0, 0.25, 0.5, 0.75, 1 and 1.5 to 0.166, 0.333, 0.5, 0.66, 1 and 1. Inputs go in quarter
    /// steps up to 1, then jump to 1.5. Example: trainingValue 0.75 gives 0.66; 1.25 is not listed
    /// and leaves milestonePercent as it was.
    /// </summary>
    public void recLevel3Room()
    {
        if (trainingValue == 0)
        {
            milestonePercent = 0.166f;
        }
        else if (trainingValue == 0.25)
        {
            milestonePercent = 0.333f;
        }
        else if (trainingValue == 0.50)
        {
            milestonePercent = 0.50f;
        }
        else if (trainingValue == 0.75)
        {
            milestonePercent = 0.66f;
        }
        else if (trainingValue == 1f)
        {
            // 1 and 1.5 both reach the full bar, so only the first four steps show partial fills.
            milestonePercent = 1f;
        }
        else if (trainingValue == 1.5f)
        {
            milestonePercent = 1f;
        }
    }

    /// <summary>
    /// Formats the remaining time in minutes and writes the same string to TimeRemainText and
    /// LockerTimeRemainText. An exact hour mark prints only hours, and a value between marks prints
    /// the hour mark below it plus the minutes past it. Because the value is whole, the exact ==
    /// checks and the inclusive ranges such as 61..119 together cover every positive minute with no
    /// gap. Example: a field value of 185.7 truncates to 185, falls in 181..239, and prints "3 HOUR
    /// &amp; 5 MINS".
    /// </summary>
    public void playerTimeDisplay()
    {
        // Whole minutes, so a fraction such as 59.5 or 60.5 falls in a branch below; the field
        // keeps its fraction for the diamond finish.
        float timeLeft = (int)this.timeLeft;
        // This check comes first, so times under a minute and negative times show "0 Minutes" and
        // never a negative count.
        if (timeLeft <= 0)
        {
            // Every branch sets both labels to the same text, so the two never show different
            // times after this method runs.
            TimeRemainText.text = "0 Minutes";
            LockerTimeRemainText.text = "0 Minutes";
        }
        else if (timeLeft <= 59)
        {
            int minutes ;
            // From 1 to 59 only the minute count is printed; for example, 45 gives "45 MINUTES".
            minutes = (int)timeLeft;
            TimeRemainText.text = minutes.ToString()+" MINUTES";
            LockerTimeRemainText.text = minutes.ToString() + " MINUTES";
        }
        else if (timeLeft == 60)
        {
            int hours;
            // Exactly 60 prints "1 HOUR" with no minutes part. A field value of 60.9 also lands
            // here, because it was truncated to 60.
            hours = 1;
            TimeRemainText.text = hours.ToString()+" HOUR";
            LockerTimeRemainText.text = hours.ToString() + " HOUR";
        }
        else if (timeLeft <= 119f && timeLeft >= 61)
        {
            int hours;
            int minutes;
            hours = 1;
            // Minutes past the hour: 75 gives 75 - 60 = 15, printed as "1 HOUR & 15 MINS".
            minutes = (int)timeLeft - 60;
            TimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
            LockerTimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
        }
        //2 hours
        else if (timeLeft == 120)
        {
            int hours;
            // From here on, each pair of branches repeats the pattern with the mark raised by 60.
            // Exactly 120 prints "2 HOURS", then 121..179 subtract 120.
            hours = 2;
            TimeRemainText.text = hours.ToString() + " HOURS";
            LockerTimeRemainText.text = hours.ToString() + " HOURS";
        }
        else if (timeLeft <= 179f && timeLeft >= 121)
        {
            int hours;
            int minutes;
            hours = 2;
            // Example: 150 gives 150 - 120 = 30, printed as "2 HOUR & 30 MINS".
            minutes = (int)timeLeft - 120;
            TimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
            LockerTimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
        }
        //3 hours
        else if (timeLeft == 180)
        {
            int hours;
            hours = 3;
            TimeRemainText.text = hours.ToString() + " HOURS";
            LockerTimeRemainText.text = hours.ToString() + " HOURS";
        }
        else if (timeLeft <= 239f && timeLeft >= 181)
        {
            int hours;
            int minutes;
            hours = 3;
            // The amount subtracted always equals the hour count times 60, which keeps the minutes
            // part between 1 and 59 in every bounded range; for example, 239 gives 239 - 180 = 59.
            minutes = (int)timeLeft - 180;
            TimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
            LockerTimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
        }
        //4 hours
        else if (timeLeft == 240)
        {
            int hours;
            hours = 4;
            TimeRemainText.text = hours.ToString() + " HOURS";
            LockerTimeRemainText.text = hours.ToString() + " HOURS";
        }
        else if (timeLeft <= 299f && timeLeft >= 241)
        {
            int hours;
            int minutes;
            hours = 4;
            // Example: 241, the first minute past 4 hours, gives "4 HOUR & 1 MINS".
            minutes = (int)timeLeft - 240;
            TimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
            LockerTimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
        }
        //5 hours
        else if (timeLeft == 300)
        {
            int hours;
            hours = 5;
            TimeRemainText.text = hours.ToString() + " HOURS";
            LockerTimeRemainText.text = hours.ToString() + " HOURS";
        }
        else if (timeLeft <= 359f && timeLeft >= 301)
        {
            int hours;
            int minutes;
            hours = 5;
            // The upper bound 359 stops one minute before the next exact mark, 360, which has its
            // own branch below.
            minutes = (int)timeLeft - 300;
            TimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
            LockerTimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
        }
        //6 hours
        else if (timeLeft == 360)
        {
            int hours;
            hours = 6;
            TimeRemainText.text = hours.ToString() + " HOURS";
            LockerTimeRemainText.text = hours.ToString() + " HOURS";
        }
        else if (timeLeft <= 419f && timeLeft >= 361)
        {
            int hours;
            int minutes;
            hours = 6;
            // Example: 400 gives 400 - 360 = 40, with hours fixed at 6 by the branch rather than
            // computed.
            minutes = (int)timeLeft - 360;
            TimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
            LockerTimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
        }
        //7 hours
        else if (timeLeft == 420)
        {
            int hours;
            hours = 7;
            TimeRemainText.text = hours.ToString() + " HOURS";
            LockerTimeRemainText.text = hours.ToString() + " HOURS";
        }
        else if (timeLeft <= 479f && timeLeft >= 421)
        {
            int hours;
            int minutes;
            hours = 7;
            // The hour count is written by hand in each branch, so changing a range bound without
            // changing its hours and its subtracted mark would print a wrong split.
            minutes = (int)timeLeft - 420;
            TimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
            LockerTimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
        }
        //8 hours
        else if (timeLeft == 480)
        {
            int hours;
            hours = 8;
            TimeRemainText.text = hours.ToString() + " HOURS";
            LockerTimeRemainText.text = hours.ToString() + " HOURS";
        }
        else if (timeLeft <= 539f && timeLeft >= 481)
        {
            int hours;
            int minutes;
            hours = 8;
            // Example: 500 gives 500 - 480 = 20, printed as "8 HOUR & 20 MINS".
            minutes = (int)timeLeft - 480;
            TimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
            LockerTimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
        }
        //9 hours
        else if (timeLeft == 540)
        {
            int hours;
            hours = 9;
            TimeRemainText.text = hours.ToString() + " HOURS";
            LockerTimeRemainText.text = hours.ToString() + " HOURS";
        }
        else if (timeLeft <= 599f && timeLeft >= 541)
        {
            int hours;
            int minutes;
            hours = 9;
            // Example: 599 is the largest value here and gives 59 minutes past 9 hours.
            minutes = (int)timeLeft - 540;
            TimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
            LockerTimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
        }
        //10 hours
        else if (timeLeft == 600)
        {
            int hours;
            hours = 10;
            TimeRemainText.text = hours.ToString() + " HOURS";
            LockerTimeRemainText.text = hours.ToString() + " HOURS";
        }
        else if (timeLeft <= 659f && timeLeft >= 601)
        {
            int hours;
            int minutes;
            hours = 10;
            // Example: 630 gives 630 - 600 = 30 past 10 hours.
            minutes = (int)timeLeft - 600;
            TimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
            LockerTimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
        }
        //11 hours
        else if (timeLeft == 660)
        {
            int hours;
            hours = 11;
            TimeRemainText.text = hours.ToString() + " HOURS";
            LockerTimeRemainText.text = hours.ToString() + " HOURS";
        }
        else if (timeLeft <= 719f && timeLeft >= 661)
        {
            int hours;
            int minutes;
            hours = 11;
            // Example: 700 gives 700 - 660 = 40 past 11 hours.
            minutes = (int)timeLeft - 660;
            TimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
            LockerTimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
        }
        //12 hours
        else if (timeLeft == 720)
        {
            int hours;
            hours = 12;
            TimeRemainText.text = hours.ToString() + " HOURS";
            LockerTimeRemainText.text = hours.ToString() + " HOURS";
        }
        else if (timeLeft <= 779f && timeLeft >= 721)
        {
            int hours;
            int minutes;
            hours = 12;
            // Example: 750 gives 750 - 720 = 30 past 12 hours.
            minutes = (int)timeLeft - 720;
            TimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
            LockerTimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
        }
        //13 hours
        else if (timeLeft == 780)
        {
            int hours;
            hours = 13;
            TimeRemainText.text = hours.ToString() + " HOURS";
            LockerTimeRemainText.text = hours.ToString() + " HOURS";
        }
        else if (timeLeft <= 839f && timeLeft >= 781)
        {
            int hours;
            int minutes;
            hours = 13;
            // Example: 800 gives 800 - 780 = 20 past 13 hours.
            minutes = (int)timeLeft - 780;
            TimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
            LockerTimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
        }
        //14 hours
        else if (timeLeft == 840)
        {
            int hours;
            hours = 14;
            TimeRemainText.text = hours.ToString() + " HOURS";
            LockerTimeRemainText.text = hours.ToString() + " HOURS";
        }
        else if (timeLeft <= 899f && timeLeft >= 841)
        {
            int hours;
            int minutes;
            hours = 14;
            // Example: 870 gives 870 - 840 = 30 past 14 hours.
            minutes = (int)timeLeft - 840;
            TimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
            LockerTimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
        }
        //15 hours
        else if (timeLeft == 900)
        {
            int hours;
            // Exactly 900 is the last mark with its own branch, printing "15 HOURS".
            hours = 15;
            TimeRemainText.text = hours.ToString() + " HOURS";
            LockerTimeRemainText.text = hours.ToString() + " HOURS";
        }
        else if (timeLeft >= 901)
        {
            int hours;
            int minutes;
            hours = 15;
            // This branch has no upper bound, so every value from 901 up keeps 15 hours and counts
            // all further minutes from 900. For example, 1000 gives "15 HOUR & 100 MINS".
            minutes = (int)timeLeft - 900;
            TimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
            LockerTimeRemainText.text = hours.ToString() + " HOUR & " + minutes.ToString() + " MINS";
        }
    }

	/// <summary>
	/// Copies the current milestonePercent to the blue bar and timePercent to the orange bar
	/// without recomputing either. For the blue bar to match trainingValue, one of the
	/// pNmilestoneCalc or table methods must run first. Every table output lies in 0..1, the range
	/// Image.fillAmount uses.
	/// </summary>
	public void playerBarFill()
    {
       
        // Logs each bar value right before it is applied, and trainingValue last, so the console
        // pairs the input with the fills it produced.
        Debug.Log(milestonePercent + " milestonePercent");
        TrainBlueBar.fillAmount = milestonePercent;
        Debug.Log(timePercent + " timepercent");
        // timePercent is only read here; it is displayed as it already stands.
        TrainOrangeBar.fillAmount = timePercent;
        Debug.Log(trainingValue);

    }
}
