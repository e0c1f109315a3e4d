/*
 * Passing touchdown training rules for position "QB", stored under score type "PaTD"; each room
 * level has six time milestones and six stat thresholds starting at 4, read through
 * AbstractTrainingBehaviour.
 */
using Sfs2X.Util;
using UnityEngine;

public class PassingtouchRoomBehaviour : AbstractTrainingBehaviour
{
    /// <summary>
    /// Because thresholds start at 4, any modifier below the index-1 threshold (4.1 at the first
    /// room level) maps to modifier level 0.
    /// </summary>
    private double[,,] modifierMatrix = new double[,,] {
        {
            {0 , 20 , 60 , 120 , 240 , 480}, // Level 1 time milestones
            {4 , 4.1 , 4.2 , 4.3 , 4.4 , 4.5}, // Level 1 PaTD milestones
        },
        {
            {0 , 30 , 90 , 180 , 300 , 600}, // Level 2 time milestones
            {4 , 4.15 , 4.3 , 4.5 , 4.75 , 5} // Level 2 PaTD milestones
        },
        {
            {0 , 75 , 120 , 240 , 480 , 960}, // Level 3 time milestones
            {4 , 4.25 , 4.5 , 5 , 5.50 , 6} // Level 3 PaTD milestones
        },
    };

    public PassingtouchRoomBehaviour() : base()
    {
    }

    public override double[,,] getModifierMatrix()
    {
        return modifierMatrix;
    }

    public override string getType()
    {
        return "PASSINGTOUCH";
    }

    public override string getScoreType()
    {
        return "PaTD";
    }

    public override int getTotalTrainingTime()
    {
        // Sum of the first room level's times: 20 + 60 + 120 + 240 + 480.
        return 920;
    }

    public override bool positionIsCompatable(string position)
    {
        return "QB" == position;
    }

    public override string getNiceName()
    {
        return "Passing Touchdown Room";
    }
}
