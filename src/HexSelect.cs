/*
 * Keeps five assigned hex objects inside a vertical band of their parent's space by clamping each
 * local y to between -2 and 2, keeping x and forcing z to 0.
 */
using UnityEngine;

public class HexSelect : MonoBehaviour
{
    public GameObject Hex1;
    public GameObject Hex2;
    public GameObject Hex3;
    public GameObject Hex4;
    public GameObject Hex5;


    public void constrainHexs()
    {
        // For example, a local y of 3.5 becomes 2 and -0.4 stays as it is; any z offset is
        // dropped.
        Hex1.transform.localPosition = new Vector3(Hex1.transform.localPosition.x, Mathf.Clamp(Hex1.transform.localPosition.y, -2f, 2f), 0f);
        Hex2.transform.localPosition = new Vector3(Hex2.transform.localPosition.x, Mathf.Clamp(Hex2.transform.localPosition.y, -2f, 2f), 0f);
        Hex3.transform.localPosition = new Vector3(Hex3.transform.localPosition.x, Mathf.Clamp(Hex3.transform.localPosition.y, -2f, 2f), 0f);
        Hex4.transform.localPosition = new Vector3(Hex4.transform.localPosition.x, Mathf.Clamp(Hex4.transform.localPosition.y, -2f, 2f), 0f);
        Hex5.transform.localPosition = new Vector3(Hex5.transform.localPosition.x, Mathf.Clamp(Hex5.transform.localPosition.y, -2f, 2f), 0f);
    }
    
}
