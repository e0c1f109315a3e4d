/*
 * Drives the stadium camera. On every frame it eases the main camera's field of view toward the
 * static newFov, and while panning is enabled and no pinch is active, it drags this object's
 * transform with the mouse inside a fixed box. The public methods set view modes: plain pan
 * toggles, a locked overview that hands input to PlayerStadiumManager's drag and drop, four zone
 * close-ups, and a cancel back to the default view. Each mode keeps CamPan and CameraFOV.Pinch_On
 * in step and shows or hides the locker and build buttons to match.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PanCamera : MonoBehaviour
{
    public PlayerStadiumManager PlayerStadiumScript;
    public ZoneManager ZoneManagerScript;
    public CameraFOV CameraFOVScript;

    /// <summary>
    /// Static, so other scripts can read whether panning is allowed; Start resets it to true.
    /// </summary>
    public static bool CamPan = true;

    public GameObject PlayerPanel;
    public GameObject buildButton;
    public GameObject ZoneTexts;
    public GameObject text7a;
    public GameObject text8a;
    public GameObject text9a;
    public GameObject text10a;

    public float dragSpeed = 1f;
    float speed = 20.0F;
    Vector3 dragOrigin;
    /// <summary>
    /// Static target FOV shared with CameraFOV; Update eases Camera.main toward it instead of
    /// snapping.
    /// </summary>
    public static float newFov;
    public GameObject lockerButton;

    void Start()
    {
        CamPan = true;
        // Seeding the target with the camera's own FOV means no easing happens until something
        // sets a new target; without this, the static could still hold an earlier value or 0.
        newFov = Camera.main.fieldOfView;
        Debug.Log(newFov + "current fieldofview");

    }

    /// <summary>
    /// Only flips the two input flags, unlike CamPanOn, which also resets the FOV target, ends
    /// PlayerStadiumManager's drag and drop and shows the buttons.
    /// </summary>
    public void CamPan_On()
    {
        CameraFOV.Pinch_On = true;
        CamPan = true;
    }
    public void CamPan_Off()
    {
        CameraFOV.Pinch_On = false;
        CamPan = false;
    }

    public void CamPanOn()
    {
        CameraFOV.Pinch_On = true;
        CamPan = true;
        newFov = 21;
        PlayerStadiumScript.DragDropOff();
        lockerButton.SetActive(true);
        buildButton.SetActive(true);
    }

    public void CamPanOff()
    {
        CameraFOV.Pinch_On = false;
        CamPan = false;
        newFov = 26;
        // Snaps to the same resting position that zoomCancel uses, while the FOV eases toward 26.
        transform.position = new Vector3(0, -1f, 65f);
        Debug.Log("Camera Panning is OFF");
        PlayerStadiumScript.DragDropOn();
        lockerButton.SetActive(false);
        buildButton.SetActive(false);
    }


    void Update()
    {
        // Covers 1/speed, or 5 percent, of the remaining gap on each frame: easing from 21 toward
        // 26 gives 21.25 after the first frame, so how fast the ease finishes depends on the frame
        // rate.
        Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView, newFov, 1f / speed);

        // A new press only records the origin, and the return skips panning on that frame.
        if (Input.GetMouseButtonDown(0))
        {
            dragOrigin = Input.mousePosition;
            return;
        }

        // Panning waits while CameraFOV reports a pinch, so a two-finger zoom does not also drag
        // the view.
        if (CamPan && !CameraFOV.currentlyPinching)
        {

            if (!Input.GetMouseButton(0)) return;

            // The offset is measured from the press point rather than from the last frame, so
            // holding still away from the origin keeps moving the camera on each frame.
            Vector3 pos = Camera.main.ScreenToViewportPoint(Input.mousePosition - dragOrigin);
            Vector3 move = new Vector3(pos.x * dragSpeed, pos.y * dragSpeed, 0);

            transform.Translate(move, Space.Self);

            // Keeps x in -13..13 and y in -6..0, and fixes z at 65, the depth that every zoom
            // method also uses.
            transform.position = new Vector3(Mathf.Clamp(transform.position.x , -13, 13), Mathf.Clamp(transform.position.y , -6, 0), 65f);
           
        }
    }

    public void zoom7aZone()
    {
        CameraFOV.Pinch_On = false;
        CamPan = false;
        newFov = 2;
        // Left close-up position; zoom8aZone mirrors it at +8.8, and the 9a and 10a zones sit
        // further out at -11.4 and +11.4.
        transform.position = new Vector3(-8.8f, -6, 65f);
        lockerButton.SetActive(false);
        buildButton.SetActive(false);
        // The zone's own label appears after a half-second delay, while the ZoneTexts parent is
        // activated at once.
        StartCoroutine("text7aDelay");
        ZoneTexts.SetActive(true);
    }

    public void zoom8aZone()
    {
        CameraFOV.Pinch_On = false;
        CamPan = false;
        newFov = 2;
        transform.position = new Vector3(8.8f, -6, 65f);
        lockerButton.SetActive(false);
        buildButton.SetActive(false);
        StartCoroutine("text8aDelay");
        ZoneTexts.SetActive(true);
    }

    public void zoom9aZone()
    {
        CameraFOV.Pinch_On = false;
        CamPan = false;
        newFov = 2;
        transform.position = new Vector3(-11.4f, -6, 65f);
        lockerButton.SetActive(false);
        buildButton.SetActive(false);
        StartCoroutine("text9aDelay");
        ZoneTexts.SetActive(true);
    }

    public void zoom10aZone()
    {
        CameraFOV.Pinch_On = false;
        CamPan = false;
        newFov = 2;
        transform.position = new Vector3(11.4f, -6, 65f);
        lockerButton.SetActive(false);
        buildButton.SetActive(false);
        StartCoroutine("text10aDelay");
        ZoneTexts.SetActive(true);
    }

    /// <summary>
    /// Restores the default view and hides every zone label, whichever zone was open, including
    /// a label still waiting to appear.
    /// </summary>
    public void zoomCancel()
    {
        StopAllCoroutines();
        CameraFOV.Pinch_On = true;
        CamPan = true;
        newFov = 21;
        transform.position = new Vector3(0, -1f, 65f);
        lockerButton.SetActive(true);
        buildButton.SetActive(true);
        ZoneTexts.SetActive(false);
        text7a.SetActive(false);
        text8a.SetActive(false);
        text9a.SetActive(false);
        text10a.SetActive(false);
    }


    /////////Buttons///Coroutines/////////
    IEnumerator text7aDelay()
    {
        yield return new WaitForSeconds(0.5f);
        text7a.SetActive(true);
        StopCoroutine("text7aDelay");
    }

    IEnumerator text8aDelay()
    {
        yield return new WaitForSeconds(0.5f);
        text8a.SetActive(true);
        StopCoroutine("text8aDelay");
    }
    IEnumerator text9aDelay()
    {
        yield return new WaitForSeconds(0.5f);
        text9a.SetActive(true);
        StopCoroutine("text9aDelay");
    }
    IEnumerator text10aDelay()
    {
        yield return new WaitForSeconds(0.5f);
        text10a.SetActive(true);
        StopCoroutine("text10aDelay");
    }
    /////////Buttons///Coroutines/////////
}
