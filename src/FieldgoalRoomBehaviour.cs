/*
 * Field goal training rules: only position "K" may train, progress is stored under score type
 * "FG", and each room level has a time row and a stat-threshold row of six milestones, read
 * through AbstractTrainingBehaviour.
 */
using Sfs2X.Util;
using UnityEngine;

public class FieldgoalRoomBehaviour : AbstractTrainingBehaviour
{
    private double[,,] modifierMatrix = new double[,,] {
        {
            {0 , 20 , 60 , 120 , 240 , 480}, // Level 1 time milestones
            {0 , .01 , .02 , .03 , .04 , .05}, // Level 1 FG milestones
        },
        {
            {0 , 30 , 90 , 180 , 300 , 600}, // Level 2 time milestones
            {0 , .0125 , .025 , .0375 , .05 , .075} // Level 2 FG milestones
        },
        {
            {0 , 75 , 120 , 240 , 480 , 960}, // Level 3 time milestones
            {0 , .02 , .045 , .07 , .1 , .125} // Level 3 FG milestones
        },
    };

    public FieldgoalRoomBehaviour() : base()
    {
    }

    public override double[,,] getModifierMatrix()
    {
        return modifierMatrix;
    }

    public override string getType()
    {
        return "FIELDGOAL";
    }

    public override string getScoreType()
    {
        return "FG";
    }

    public override int getTotalTrainingTime()
    {
        // Equals the sum of the first room level's times, 20 + 60 + 120 + 240 + 480 = 920.
        return 920;
    }

    public override bool positionIsCompatable(string position)
    {
        return position == "K";
    }

    public override string getNiceName()
    {
        return "Field Goal Room";
    }
}
