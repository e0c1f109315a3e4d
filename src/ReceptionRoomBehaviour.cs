/*
 * Reception training rules for positions "WR" and "TE", stored under score type "Recpt"; each room
 * level pairs six time milestones with six thresholds, read through AbstractTrainingBehaviour.
 */
using Sfs2X.Util;
using UnityEngine;

public class ReceptionRoomBehaviour : AbstractTrainingBehaviour
{
    /// <summary>
    /// Thresholds per room level rise to .5, 1 and 1.5, so a higher room level needs a larger
    /// modifier for the same modifier level.
    /// </summary>
    private double[,,] modifierMatrix = new double[,,] {
        {
            {0 , 20 , 60 , 120 , 240 , 480}, // Level 1 time milestones
            {0 , .1 , .2 , .3 , .4 , .5}, // Level 1 CchPct milestones
        },
        {
            {0 , 30 , 90 , 180 , 300 , 600}, // Level 2 time milestones
            {0 , .15 , .3 , .5 , .75 , 1}, // Level 2 CchPct milestones
        },
        {
            {0 , 75 , 120 , 240 , 480 , 960}, // Level 3 time milestones
            {0 , .25 , .5 , .75 , 1 , 1.5}, // Level 3 CchPct milestones
        },
    };

    public ReceptionRoomBehaviour() : base()
    {
    }

    public override double[,,] getModifierMatrix()
    {
        return modifierMatrix;
    }

    public override string getType()
    {
        return "RECEPTION";
    }

    public override string getScoreType()
    {
        return "Recpt";
    }

    public override int getTotalTrainingTime()
    {
        // Sum of the first room level's times, 20 + 60 + 120 + 240 + 480.
        return 920;
    }

    public override bool positionIsCompatable(string position)
    {
        return position == "WR" || position == "TE";
    }

    public override string getNiceName()
    {
        return "Reception Room";
    }
}
