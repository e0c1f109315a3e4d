/*
 * Shows the saved games-won and trophy counts from PlayerPrefs in two text fields on scene start;
 * missing keys read as 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class WelcomeScript : MonoBehaviour
{
    public Text GamesWonText;
    public Text TrophyCountText;

    // Use this for initialization
    void Start()
    {
        GamesWonText.text = PlayerPrefs.GetInt("gamesWon").ToString();
        TrophyCountText.text = PlayerPrefs.GetInt("trophyCount").ToString();

    }
}
