/*
 * Shows a room's name in a sliding text panel and hides it again. It uses the panel Animator's
 * "slideDown" trigger and timed Invoke calls, so each animation can play before the panel is
 * switched off or reset.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActionTray : MonoBehaviour
{
    public SlideTray SlideTrayScript;
    public GameObject ActionTrayText;
    public Text roomNameText;
    private string resetRoomText;

    public void RoomTrigger(string nameText)
    {
        // The name is shown at once only when the camera allows sliding up and the panel is
        // hidden. In any other case the panel first slides down and comes back with the new name.
        if (MasterCamera.slideUpReady == true && ActionTrayText.activeSelf == false)
        {
            TrayController();
            ActionTrayText.SetActive(true);
            roomNameText.text = nameText;
        }
        else
        {
            TrayController();
            ActionTrayText.GetComponent<Animator>().SetTrigger("slideDown");
            // The name goes into a field because the reset, Invoke'd 0.5 s later, takes no
            // arguments.
            resetRoomText = nameText;
            Invoke("resetSlideTray", .5f);
        }
    }

    public void SlideDownTray()
    {
        if (ActionTrayText.activeSelf == true)
        {
            ActionTrayText.GetComponent<Animator>().SetTrigger("slideDown");
            Invoke("turnOffSlideTray", .4f);
        }
    }

    public void TrayController()
    {

    }

    private void turnOffSlideTray()
    {
        ActionTrayText.SetActive(false);
    }

    private void resetSlideTray()
    {

        // Switching the panel off and on again makes it appear anew, carrying the stored name.
        ActionTrayText.SetActive(false);
        ActionTrayText.SetActive(true);
        roomNameText.text = resetRoomText;
    }
}
