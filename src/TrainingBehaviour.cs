/*
 * Float-matrix lookups indexed [roomLevel - 1, row, milestone], with room levels counted from 1,
 * row 0 as times and row 1 as training values. Each method scans milestones 1 to 5 for the first
 * entry above its input, falling back to the last milestone; trainingMatrix and costPerModLevel
 * must be set before any call.
 */
using UnityEngine;

public class TrainingBehaviour
{
    public int[] costPerModLevel;
    public float[,,] trainingMatrix;

    /// <summary>
    /// Returns the time of the last milestone the value has reached; with times 0, 20, 60 and
    /// values 0, .01, .02, a value of .015 gives 20.
    /// </summary>
    public int GetTimeFloor(int roomLevel, float trainingValue)
    {
        int returnVar = -1;
        Debug.Log(trainingValue + " ???");

        for (int i = 1; i < 6; i++)
        {
            if (trainingValue < trainingMatrix[roomLevel - 1, 1, i])
            {
                returnVar = (int)trainingMatrix[roomLevel - 1, 0, i - 1];
                break;
            }
        }
        if (returnVar == -1)
        {
            returnVar = (int)trainingMatrix[roomLevel - 1, 0, 5];
        }
        return returnVar;
    }

    public float GetTrainingValueFloor(int roomLevel, float time)
    {
        float returnVar = -1;

        for (int i = 1; i < 6; i++)
        {
            if (time < trainingMatrix[roomLevel - 1, 0, i])
            {
                returnVar = trainingMatrix[roomLevel - 1, 1, i - 1];
                break;
            }
        }
        if (returnVar == -1)
        {
            returnVar = trainingMatrix[roomLevel - 1, 1, 5];
        }
        return returnVar;
    }

    /// <summary>
    /// Unlike GetTimeFloor this gives the next milestone's time, so .015 gives 60; at or past the
    /// last value both return the sixth time.
    /// </summary>
    public int GetTargetTimeFloor(int roomLevel, float trainingValue)
    {
        int returnVar = -1;
        Debug.Log(trainingValue + " *** this is the training value coming in. should match above^");

        for (int i = 1; i < 6; i++)
        {
            if (trainingValue < trainingMatrix[roomLevel - 1, 1, i])
            {
                returnVar = (int)trainingMatrix[roomLevel - 1, 0, i];
                break;
            }
        }
        if (returnVar == -1)
        {
            returnVar = (int)trainingMatrix[roomLevel - 1, 0, 5];
        }
        return returnVar;
    }

    /// <summary>
    /// Cost comes from costPerModLevel by the bracket the target falls in, index 0 to 4; a target
    /// at or above the sixth value finds no bracket and stays 0.
    /// </summary>
    public int GetTrainingCost(int roomLevelSetter, float targetValueSetter)
    {
        int costReturnVariable = 0;

        Debug.Log(targetValueSetter + " targetValueSetter");
        Debug.Log(trainingMatrix[0, 1, 1]);

        for (int i = 1; i < 6; i++)
        {
            if (targetValueSetter < trainingMatrix[roomLevelSetter - 1, 1, i])
            {
                costReturnVariable = costPerModLevel[i - 1];
                Debug.Log("training cost: " + costReturnVariable + " training matrix: " + trainingMatrix[0, 1, i]);
                break;
            }
        }

        // A target at the sixth milestone of this room level costs nothing.
        if (targetValueSetter == trainingMatrix[roomLevelSetter - 1, 1, 5])
        {
            Debug.Log("this fired");
            costReturnVariable = 0;
        }

        return costReturnVariable;
    }
}
