using System.Collections.Generic;
using UnityEngine;

public class DraftPlayerDisplay : MonoBehaviour
{
    public static Dictionary<string, List<int[]>> positionDict = new Dictionary<string, List<int[]>>();
}
