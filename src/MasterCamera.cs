/*
 * Moves and zooms a perspective camera from mouse and touch input, in two modes chosen by the
 * static currentlyDragging flag. In dragging mode, holding the pointer within boundary pixels of a
 * screen edge slides the camera sideways or widens the field of view. Otherwise, one touch pans
 * the camera by the offset from where the press began, and two touches pinch-zoom. turnOnDragging
 * and turnOffDragging switch between the modes and set the static slideUpReady, which decides on
 * each frame whether SlideTriggers is shown, and delaySlideUp sets slideUpReady back to true every
 * half second while dragging is off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MasterCamera : MonoBehaviour
{

    public static bool Pinch_On = true;

    public GameObject buildButton;
    public GameObject draftButton;

    public float dragSpeed = 1f;
    float speed = 20.0F;
    bool CamPan = true;

    public float perspectiveZoomSpeed = 0.01f;

    public int boundary = 50;
    Vector3 dragOrigin;
    float newFov;
    public Camera selectedCamera;

    public static bool currentlyPinching;

    public float edgeSpeed;
    public float roomZoomFOV;
    /// <summary>
    /// Static, so other scripts can read or clear it; Update mirrors its value onto SlideTriggers.
    /// </summary>
    public static bool slideUpReady = true;

    int currentScreenWidth;
    int currentScreenHeight;

    public static bool currentlyDragging;

    public GameObject SlideTriggers;

    void Start()
    {
        currentlyDragging = false;

        // Captured once in Start, so the edge zones keep using the screen size from that moment.
        currentScreenWidth = Screen.width;
        currentScreenHeight = Screen.height;

        // Stopping the coroutine first keeps only one instance of the half-second loop running.
        StopCoroutine("delaySlideUp");
        StartCoroutine("delaySlideUp");
    }

    void Update()
    {
        // A fresh press only records the drag origin, and the early return skips the rest of
        // Update on that frame, including the SlideTriggers update.
        if (Input.GetMouseButtonDown(0))
        {
            dragOrigin = Input.mousePosition;
            return;
        }

        if (currentlyDragging)
        {
            // when dragging is active
            if (Input.mousePosition.x > currentScreenWidth - boundary)
            {
                // Inside boundary pixels of the right edge (x above 1870 on a 1920-wide screen
                // with boundary 50), the camera slides right by edgeSpeed per frame, with x kept
                // in -1000..1000 and z pinned at -3000.
                transform.position = new Vector3(Mathf.Clamp(transform.position.x + edgeSpeed, -1000, 1000), transform.position.y, -3000);
                // The += inside Clamp writes FOV + 0.1 first and then writes back the value
                // clamped to 2..30, so each frame adds 0.1 until the FOV reaches 30.
                selectedCamera.fieldOfView = Mathf.Clamp(selectedCamera.fieldOfView += 0.1f, 2, 30);
            }

            if (Input.mousePosition.x < boundary)
            {
                transform.position = new Vector3(Mathf.Clamp(transform.position.x - edgeSpeed, -1000, 1000), transform.position.y, -3000);
                selectedCamera.fieldOfView = Mathf.Clamp(selectedCamera.fieldOfView += 0.1f, 2, 30);
            }

            // The top and bottom edges only widen the FOV; they never move the camera.
            if (Input.mousePosition.y > currentScreenHeight - boundary)
            {
                selectedCamera.fieldOfView = Mathf.Clamp(selectedCamera.fieldOfView += 0.1f, 2, 30);
            }

            if (Input.mousePosition.y < boundary)
            {
                selectedCamera.fieldOfView = Mathf.Clamp(selectedCamera.fieldOfView += 0.1f, 2, 30);
            }
        }

        if (!currentlyDragging) // dont check for click and drag if in dragging mode
        {
            if (Input.touchCount == 1)
            {

                // When there is one touch but no held mouse button, the method returns here, which
                // also skips the SlideTriggers update on that frame.
                if (!Input.GetMouseButton(0)) return;

                // dragOrigin stays fixed while the button is held, so the move on each frame grows
                // with the distance from the press point: a drag of half the screen width gives
                // 0.5 * dragSpeed units on every frame.
                Vector3 pos = Camera.main.ScreenToViewportPoint(Input.mousePosition - dragOrigin);
                Vector3 move = new Vector3(pos.x * dragSpeed, pos.y * dragSpeed, 0);

                transform.Translate(move, Space.Self);

                // After every move, x is bounded to -1000..1000, y to -300..200, and z is pinned
                // at -3000.
                transform.position = new Vector3(Mathf.Clamp(transform.position.x, -1000, 1000), Mathf.Clamp(transform.position.y, -300, 200), -3000);
            }

            // when zooming the camera NOT in dragging mode
            if (Input.touchCount == 2)
            {
                Touch touchZero = Input.GetTouch(0);
                Touch touchOne = Input.GetTouch(1);

                Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
                Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

                float prevMagnitude = (touchZeroPrevPos - touchOnePrevPos).magnitude;
                float currentMagnitude = (touchZero.position - touchOne.position).magnitude;

                // Positive when the fingers close: 200 px apart on the previous frame and 180 now
                // gives 20, which widens the FOV by 0.2 at the default speed of 0.01.
                float difference = prevMagnitude - currentMagnitude;

                selectedCamera.fieldOfView += difference * perspectiveZoomSpeed;

                selectedCamera.fieldOfView = Mathf.Clamp(selectedCamera.fieldOfView, 2, 30);
            }
        }

        if (!slideUpReady) {
            // SlideTriggers is shown only while slideUpReady is true, and this is reapplied on
            // every frame that reaches this point.
            SlideTriggers.SetActive(false);
        } else {
            SlideTriggers.SetActive(true);
        }
    }

    public void turnOnDragging() {
        // Entering dragging mode hides SlideTriggers from the next Update on, and it stops
        // one-touch panning and pinch zoom.
        currentlyDragging = true;

        slideUpReady = false;
    }

    public void turnOffDragging() {
        currentlyDragging = false;

        slideUpReady = true;
    }

    /// <summary>
    /// Sets slideUpReady true every half second while not in dragging mode, so a turnOnDragging
    /// clear holds until turnOffDragging.
    /// </summary>
    IEnumerator delaySlideUp() {
        yield return new WaitForSeconds(0.5f);
        while(true) {
            if (!currentlyDragging) slideUpReady = true;
            yield return new WaitForSeconds(0.5f);
        }
        
    }

    public void zoomOutCamera() {
        // The assignment inside Clamp sets 26 first, and 26 lies within 2..30, so the result is
        // always exactly 26.
        selectedCamera.fieldOfView = Mathf.Clamp(selectedCamera.fieldOfView = 26, 2, 30);
    }
}
