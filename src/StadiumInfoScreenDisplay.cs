/*
 * Shows the stadium's level, the rooms built against the level's room count, and the gold cards in
 * the wallet against the level's maximum. It fills these when enabled and then every second. It
 * also shows the one picture for the current level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class StadiumInfoScreenDisplay : MonoBehaviour {

    public StadiumLevel stadiumLevel;
    public Wallet WalletScript;
    public Text TopText;
    public Text RoomsText;
    public Image RoomsBar;
    public Text CapacityText;
    public Image CapacityBar;
    public GameObject[] stadiumImages;

    void OnEnable()
    {

        stadiumLevel = GameObject.Find("StadiumLevel").GetComponent<StadiumLevel>();

        TopText.text = "Stadium Level " + stadiumLevel.level;

        RoomsText.text = "ROOMS: " + ZoneFactory.totalRoomsBuilt.ToString() + "/" + stadiumLevel.numRooms.ToString();
        // Casting to float makes 3 of 6 rooms fill 0.5 instead of the integer 0.
        RoomsBar.fillAmount = (float)ZoneFactory.totalRoomsBuilt / (float)stadiumLevel.numRooms;

        CapacityText.text = "STORAGE CAPACITY: " + WalletScript.GetGoldCardAmount().ToString() + "/" + stadiumLevel.maxGoldCards.ToString();
        CapacityBar.fillAmount = (float)WalletScript.GetGoldCardAmount() / (float)stadiumLevel.maxGoldCards;

        StadiumPicture();

        StopCoroutine("UiUpdate");
        StartCoroutine("UiUpdate");
    }

    /// <summary>
    /// The refresh repeats the texts and the capacity bar, but not the rooms bar or the picture;
    /// those change only when the screen is re-enabled.
    /// </summary>
    IEnumerator UiUpdate()
    {
        while (true)
        {
            TopText.text = "Stadium Level " + stadiumLevel.level;

            RoomsText.text = "ROOMS: " + ZoneFactory.totalRoomsBuilt.ToString() + "/" + stadiumLevel.numRooms.ToString();

            CapacityText.text = "STORAGE CAPACITY: " + WalletScript.GetGoldCardAmount().ToString() + "/" + stadiumLevel.maxGoldCards.ToString();
            CapacityBar.fillAmount = (float)WalletScript.GetGoldCardAmount() / (float)stadiumLevel.maxGoldCards;

            yield return new WaitForSeconds(1f);
        }
    }

    void StadiumPicture()
    {
        Debug.Log(stadiumImages.Length);

        for (int i = 0; i < stadiumImages.Length; i++)
        {
            // Levels count from 1 and pictures from 0, so level 2 shows index 1 and hides the
            // rest.
            if (i == stadiumLevel.level - 1)
            {
                stadiumImages[i].SetActive(true);
                
            }else
            {
                stadiumImages[i].SetActive(false);
            }
        }
        
    }
}
