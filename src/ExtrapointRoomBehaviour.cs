using Sfs2X.Util;
using UnityEngine;

/// <summary>
/// Kicker room for extra points at three room levels. This table has a third row that the base
/// class never reads.
/// </summary>
public class ExtrapointRoomBehaviour : AbstractTrainingBehaviour
{
    /// <summary>
    /// Level 2 and 3 values rise faster and the times are longer. Six columns match the mod levels
    /// 0 to 5.
    /// </summary>
    private double[,,] modifierMatrix = new double[,,] {
        {
            {0 , 5 , 15 , 30 , 60 , 120}, // Level 1 time milestones
            {0 , .1 , .2 , .3 , .4 , .5}, // Level 1 XP milestones
            {0 , -.5 , -.5 , -.5 , -.5 , -.5} // Mod level milestones
        },
        {
            {0 , 7.5 , 22.5 , 45 , 75 , 150}, // Level 2 time milestones
            {0, .15 , .3 , .5 , .75 , 1}, // Level 2 XP milestones
            {-1 , -1 , -1 , -1 , -1 , -1} // Mod level milestones
        },
        {
            {0 , 15 , 30 , 60 , 120 , 240}, // Level 3 time milestones
            {0, .25 , .5 , .75 , 1 , 1.5}, // Level 3 XP milestones
            {-1.5 , -1.5 , -1.5 , -1.5 , -1.5 , -1.5} // Mod level milestones
        }
    };

    public ExtrapointRoomBehaviour() : base()
    {
    }

    public override double[,,] getModifierMatrix()
    {
        return modifierMatrix;
    }

    public override string getType()
    {
        return "EXTRAPOINT";
    }

    public override string getScoreType()
    {
        return "XP";
    }

    /// <summary>
    /// This total differs from the sum of any single level's time row.
    /// </summary>
    public override int getTotalTrainingTime()
    {
        return 230;
    }

    public override bool positionIsCompatable(string position)
    {
        return "K" == position;
    }

    public override string getNiceName()
    {
        return "Extra Point Room";
    }
}
