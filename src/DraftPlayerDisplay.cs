using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The draft board (the "Tunnel" object): rows of player thumbnails, each with a "playerImage" and
/// a "playerPosition" label. On Start it lists, by position, the row and column of every thumbnail
/// it shows, which GameUI uses to grey a drafted position's thumbnails.
/// </summary>
public class DraftPlayerDisplay : MonoBehaviour
{
    public static Dictionary<string, List<int[]>> positionDict = new Dictionary<string, List<int[]>>();

    void Start()
    {
        positionDict.Clear();
        for (int row = 0; row < transform.childCount; row++)
        {
            Transform rowTransform = transform.GetChild(row);
            for (int column = 0; column < rowTransform.childCount; column++)
            {
                Transform positionLabel = rowTransform.GetChild(column).Find("playerPosition");
                if (positionLabel == null)
                {
                    continue;
                }
                string position = positionLabel.GetComponent<TextMesh>().text;
                if (!positionDict.ContainsKey(position))
                {
                    positionDict.Add(position, new List<int[]>());
                }
                positionDict[position].Add(new int[] { row, column });
            }
        }
    }
}
