using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Plays the intro movie, then loads the stadium scene.
/// </summary>
public class stadiumVideoClip : MonoBehaviour
{
    void Start()
    {
        // Started before the movie call, since on handheld the full-screen movie blocks until it
        // ends.
        StartCoroutine("afterVideo");

        Handheld.PlayFullScreenMovie("v3.mp4"); //resets to default path!
    }

    //when done playing video, go to stadium scene
    IEnumerator afterVideo() 
    {
        yield return new WaitForSeconds(.2f);
        SceneManager.LoadScene("Stadium v4");
    }
}
