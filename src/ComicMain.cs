/*
 * Drives the comic intro scenes. comicTrigger marks the current comic as seen and loads the next
 * scene: Comic to DraftReadyUp, Comic2 to Comic3, Comic3 to Stadium v4. Quitting, pausing or
 * losing focus while a comic scene is active sets that comic's flag back to "true", so it shows
 * again. ConnectionLoadingScript.OnJoinRoom reads these flags to choose the first scene after
 * login. DetectSwipe turns a touch or mouse drag into a direction stored in the static
 * swipeDirection. It reads per-frame input state, so it sees a press and a release only if it is
 * called on those frames.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// None covers both "no swipe this frame" and a drag shorter than minSwipeLength.
/// </summary>
public enum ComicSwipe{
	None,
	Down,
	Up,
	Left,
	Right
}

public class ComicMain : MonoBehaviour {
	private bool paused = false;
	private bool focused = false;

    private Scene currentScene;

	/// <summary>
	/// This is measured in the same screen-pixel units as Touch.position and Input.mousePosition; a
	/// drag shorter than it reports None.
	/// </summary>
	public float minSwipeLength;
    private Vector2 firstPressPos;
    private Vector2 secondPressPos;
	private Vector2 currentSwipe;
    private Vector2 firstClickPos;
    private Vector2 secondClickPos;
    /// <summary>
    /// Static, so the one value is shared by every ComicMain and readable without an instance. It
    /// keeps its last value until DetectSwipe writes a new one.
    /// </summary>
    public static ComicSwipe swipeDirection;

    public void comicTrigger(){
        currentScene = SceneManager.GetActiveScene();

        // Scene names must match exactly. In any other scene the method does nothing and loads
        // nothing.
        if (currentScene.name == "Comic")
        {
            PlayerPrefs.SetString("comicFirstTime", "false");
            PlayerPrefs.Save();
            SceneManager.LoadScene("DraftReadyUp");
        }else if(currentScene.name == "Comic2"){
            PlayerPrefs.SetString("comic2FirstTime", "false");
            PlayerPrefs.Save();
            SceneManager.LoadScene("Comic3");
        }
        else if (currentScene.name == "Comic3")
        {
            PlayerPrefs.SetString("comic3FirstTime", "false");
            PlayerPrefs.Save();
            SceneManager.LoadScene("Stadium v4");
        }
    }

	public void DetectSwipe()
	{
		// Only the first touch is tracked. The mouse branch runs only on frames with no touches at
		// all.
		if(Input.touches.Length > 0){
			Touch t = Input.GetTouch(0);

			if (t.phase == TouchPhase.Began){
			   firstPressPos = new Vector2(t.position.x, t.position.y);
			}
			if (t.phase == TouchPhase.Ended){
			   secondPressPos = new Vector2(t.position.x, t.position.y);
			   // The Vector3 built here is stored in a Vector2 field, so its zero z is simply
			   // dropped.
			   currentSwipe = new Vector3(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);

			    if(currentSwipe.magnitude < minSwipeLength)
			    {
			        swipeDirection = ComicSwipe.None;
			        return;
			    }

			    // After normalizing, a component between -0.5 and 0.5 means the drag lies within
			    // 30 degrees of the other axis. For example, (100, 20) becomes about (0.98, 0.20),
			    // which passes only the Right test. A drag near 45 degrees, such as (0.6, 0.8),
			    // passes none of the four tests and leaves swipeDirection unchanged.
			    currentSwipe.Normalize();

			    if (currentSwipe.y > 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f)
			    {
			        swipeDirection = ComicSwipe.Up;
			    }
			    if (currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f)
			    {
			        swipeDirection = ComicSwipe.Down;
			    }
			    if (currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
			    {
			        swipeDirection = ComicSwipe.Left;
			    }
			    if (currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
			    {
			        swipeDirection = ComicSwipe.Right;
			    }
			}

		}else{
			// On every frame without a fresh press, including the release frame, swipeDirection is
			// reset to None before the release check runs. A mouse swipe direction therefore lasts
			// only for the frame it is detected on.
			if (Input.GetMouseButtonDown(0))
			{
			    firstClickPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			}
			else{
				swipeDirection = ComicSwipe.None;
			}

			if (Input.GetMouseButtonUp(0))
			{
			    secondClickPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			    currentSwipe = new Vector3(secondClickPos.x - firstClickPos.x, secondClickPos.y - firstClickPos.y);

			    if(currentSwipe.magnitude < minSwipeLength)
			    {
			        swipeDirection = ComicSwipe.None;
			        return;
			    }

			    currentSwipe.Normalize();

			    if (currentSwipe.y > 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f)
			    {
			        swipeDirection = ComicSwipe.Up;
			    }
			    if (currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f)
			    {
			        swipeDirection = ComicSwipe.Down;
			    }
			    if (currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
			    {
			        swipeDirection = ComicSwipe.Left;
			    }
			    if (currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
			    {
			        swipeDirection = ComicSwipe.Right;
			    }
			}
		}
	}

	/// <summary>
	/// Resets only the active comic's flag to "true", so an interrupted comic is shown again next
	/// time. PlayerPrefs.Save runs in every scene, even when nothing was changed.
	/// </summary>
	private void cancelScene(){
        currentScene = SceneManager.GetActiveScene();
        if (currentScene.name == "Comic")
        {
            PlayerPrefs.SetString("comicFirstTime", "true");
        }else if(currentScene.name == "Comic2"){
            PlayerPrefs.SetString("comic2FirstTime", "true");
        }else if(currentScene.name == "Comic3"){
            PlayerPrefs.SetString("comic3FirstTime", "true");
        }

        PlayerPrefs.Save();
	}

	private void OnApplicationQuit(){
		cancelScene();
	}
	/// <summary>
	/// Pausing while a comic scene is active counts as not having finished it.
	/// </summary>
	void OnApplicationPause(bool pauseStatus)
	{
		paused = pauseStatus;
		if (paused)
		{
			cancelScene();
		}
		else if(!paused)
		{

		}
	}
	/// <summary>
	/// Losing focus also resets the flag. If a pause and a focus loss both arrive, cancelScene
	/// simply writes the same value twice.
	/// </summary>
	void OnApplicationFocus(bool hasFocus)
	{
		focused = hasFocus;
		if (focused)
		{

		}
		else if(!focused)
		{
			cancelScene();
		}
	}
}
