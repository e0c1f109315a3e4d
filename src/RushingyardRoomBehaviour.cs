/*
 * Rushing yard training rules for position "RB", stored under score type "RuYd"; each room level
 * pairs six time milestones with six thresholds, read through AbstractTrainingBehaviour.
 */
using Sfs2X.Util;
using UnityEngine;

public class RushingyardRoomBehaviour : AbstractTrainingBehaviour
{
    /// <summary>
    /// Thresholds start at .005, so modifiers below the index-1 threshold, such as .008 at the
    /// first room level, map to level 0.
    /// </summary>
    private double[,,] modifierMatrix = new double[,,] {
        {
            {0 , 20 , 60 , 120 , 240 , 480}, // Level 1 time milestones
            {.005 , .01 , .02 , .03 , .04 , .05}, // Level 1 YpC milestones
        },
        {
            {0 , 30 , 90 , 180 , 300 , 600}, // Level 2 time milestones
            {.005 , .015 , .03 , .05 , .075 , .1}, // Level 2 YpC milestones
        },
        {
            {0 , 75 , 120 , 240 , 480 , 960}, // Level 3 time milestones
            {.005 , .02 , .05 , .08 , .11 , .15}, // Level 3 YpC milestones
        },
    };

    public RushingyardRoomBehaviour() : base()
    {
    }

    public override double[,,] getModifierMatrix()
    {
        return modifierMatrix;
    }

    public override string getType()
    {
        return "RUSHINGYARD";
    }

    public override string getScoreType()
    {
        return "RuYd";
    }

    public override int getTotalTrainingTime()
    {
        // Sum of the first room level's times, 20 + 60 + 120 + 240 + 480.
        return 920;
    }

    public override bool positionIsCompatable(string position)
    {
        return position == "RB";
    }

    public override string getNiceName()
    {
        return "Rushing Yard Room";
    }
}
