/*
 * Base for per-stat training room rules read from a subclass matrix indexed [room level, row,
 * milestone], where row 0 holds time milestones and row 1 stat thresholds, milestones 0 to 5.
 * Modifier levels, next-milestone times and time trained so far all come from it.
 */
using Sfs2X.Util;
using UnityEngine;

public abstract class AbstractTrainingBehaviour
{
    public virtual int getModifierLevel(double modifier, int level)
    {
        int returnVar = 0;

        returnVar = 1;
        for (; returnVar < 6; returnVar++)
        {
            // A threshold counts as reached within 0.00001; with thresholds 0, .01, .02, .03, a
            // modifier of .02 first falls short at index 3, giving level 2.
            if (modifier < getModifierMatrix()[level, 1, returnVar] - .00001)
            {
                return returnVar - 1;
            }
        }
        return 5;
    }

    public virtual int getNextMilestoneTime(int modLevel, int level)
    {
        if (modLevel < 5)
        {
            return (int)getModifierMatrix()[level, 0, modLevel + 1];
        }
        else
        {
            return 0;
        }
    }

    public virtual int getPrevTrainingTime(PlayerData player, int level)
    {
        int modlvl = player.getModlvl(getScoreType());
        int result = 0;
        for (int i = 0; i < modlvl + 1; i++)
        {
            result += (int)getModifierMatrix()[level, 0, i];
        }
        return result;
    }

    public virtual void updateModifier(PlayerData player, int modLevel, int roomLevel)
    {
        player.setModlvl(modLevel, getScoreType());
    }

    public abstract double[,,] getModifierMatrix();

    public abstract int getTotalTrainingTime();

    public abstract string getType();

    public abstract string getScoreType();

    public abstract bool positionIsCompatable(string position);

    public abstract string getNiceName();
}
