/*
 * Shows the drop-zone overlay that matches the current stadium level and, during a drag, turns on
 * per-slot highlights. Update looks up the StadiumLevel object every frame and enables at most one
 * of the three level blankets. DragDropv4 calls loadHighlights when a drag begins and
 * closeHighlights when it ends.
 */
using UnityEngine;

public class DropZoneBlanket : MonoBehaviour {
    StadiumLevel StadiumLevelScript;
    public GameObject Stadium1Blanket;
    public GameObject Stadium2Blanket;
    public GameObject Stadium3Blanket;
    public GameObject[] BlanketGO;
    public GameObject[] highlightGO;


	// Update 
	void Update ()
    {
        StadiumLevelScript = GameObject.Find("StadiumLevel").GetComponent<StadiumLevel>();
        loadBlanket();
    }

    private void loadBlanket()
    {
        Stadium1Blanket.SetActive(false);
        Stadium2Blanket.SetActive(false);
        Stadium3Blanket.SetActive(false);
        // Levels other than 1, 2 or 3 leave all three blankets hidden.
        if (StadiumLevelScript.level == 1)
        {
            //show stadium 1 level 
            Stadium1Blanket.SetActive(true);
  
        }
        else if (StadiumLevelScript.level == 2)
        {
            //show stadium 2 level 
            Stadium2Blanket.SetActive(true);

        }
        else if(StadiumLevelScript.level == 3)
        {
            Stadium3Blanket.SetActive(true);
        }
    }

    public void loadHighlights()
    {
        foreach (GameObject item in highlightGO)
        {
            // An item in highlightGO is shown only when its parent's first child is inactive,
            // while an item in BlanketGO is shown only when its parent's first child is active, so
            // the two lists split the slots by that child's state.
            if (!item.transform.parent.GetChild(0).gameObject.activeSelf)
            {
                item.SetActive(true);
            }
            else { Debug.Log("didn't load the highlight"); }
        }
        foreach (GameObject item in BlanketGO)
        {
            if (item.transform.parent.GetChild(0).gameObject.activeSelf)
            {
                item.SetActive(true);
            }
        }
    }


    /// <summary>
    /// Hides every highlight and blanket item, whatever loadHighlights turned on.
    /// </summary>
    public void closeHighlights()
    {
        foreach (GameObject item in highlightGO)
        {
            item.SetActive(false);
        }
        foreach (GameObject item in BlanketGO)
        {
            item.SetActive(false);
        }
    }
}
