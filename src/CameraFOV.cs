/*
 * Turns two-finger pinches into a target field of view for PanCamera and records whether a pinch
 * is under way. On each frame while Pinch_On is set, it compares the current finger separation
 * with the separation one move earlier, and it checks that both fingers move faster than
 * minPinchSpeed. It never sets the camera's FOV itself. It writes PanCamera.newFov, which
 * PanCamera.Update eases the main camera toward, and PanCamera reads currentlyPinching so that it
 * does not pan during a pinch.
 */
using UnityEngine;

public class CameraFOV : MonoBehaviour {

    /// <summary>
    /// Static so that PanCamera can switch pinch handling off and on; Start sets it back to true
    /// whenever this component starts.
    /// </summary>
    public static bool Pinch_On = true;
    public PanCamera PanCameraScript;
    public int speed = 1;
    public float MINSCALE = 1.0f;
    public float MAXSCALE = 1.5f;
    public float minPinchSpeed = 5.0F;
    public float varianceInDistances = 0.5F;
    public Camera selectedCamera;
    Vector2 prevDist = new Vector2(0, 0);
    Vector2 curDist = new Vector2(0, 0);
    float touchDelta = 0.0F;
    float speedTouch0 = 0.0F;
    float speedTouch1 = 0.0F;

    public static bool currentlyPinching;

    void Start () {
        Pinch_On = true;
    }
	
	// Update is called once per frame
	void Update () {

        if (Pinch_On)
        {
            if (Input.touchCount == 2)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    if (Input.GetTouch(1).phase == TouchPhase.Moved)
                    {
                        currentlyPinching = true;
                        curDist = Input.GetTouch(0).position - Input.GetTouch(1).position;
                        // Subtracting each touch's deltaPosition gives where the fingers were on
                        // the previous moved frame, so prevDist is the separation on that frame.
                        prevDist = (Input.GetTouch(0).position - Input.GetTouch(0).deltaPosition) - (Input.GetTouch(1).position - Input.GetTouch(1).deltaPosition);
                        // Positive when the fingers spread and negative when they close: 200 px
                        // apart now and 190 before gives 10.
                        touchDelta = curDist.magnitude - prevDist.magnitude;
                        // Finger speed in pixels per second: a 10 px move over 0.02 s gives 500,
                        // well above the default of 5.
                        speedTouch0 = Input.GetTouch(0).deltaPosition.magnitude / Input.GetTouch(0).deltaTime;
                        speedTouch1 = Input.GetTouch(1).deltaPosition.magnitude / Input.GetTouch(1).deltaTime;

                        // With the default variance of 0.5, any delta up to 0.5 widens the FOV by
                        // speed and zooms out; this covers closing fingers and barely spreading
                        // ones.
                        if (touchDelta + varianceInDistances <= 1 && speedTouch0 > minPinchSpeed && speedTouch1 > minPinchSpeed)
                        {
                            // The new target is based on the camera's current FOV rather than the
                            // pending target, and it is bounded to 12..25.
                            PanCamera.newFov = Mathf.Clamp(selectedCamera.fieldOfView + speed, 12, 25);
                        }
                        if (touchDelta + varianceInDistances > 1 && speedTouch0 > minPinchSpeed && speedTouch1 > minPinchSpeed)
                        {
                            // A delta above 0.5 narrows the FOV and zooms in; for example,
                            // spreading the fingers by 3 px gives 3.5 with the defaults.
                            PanCamera.newFov = Mathf.Clamp(selectedCamera.fieldOfView - speed, 12, 25);
                        }

                    } else
                    {
                        currentlyPinching = false;
                    }
                } else
                {
                    currentlyPinching = false;
                }
            } else
            {
                // Whenever there are not exactly two touches, or either finger is not moving, the
                // flag is cleared so that PanCamera can pan again.
                currentlyPinching = false;
            }
        }
    }
}
