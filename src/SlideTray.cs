/*
 * Drives one bottom tray shared by the stadium and every room: its title, the room highlight, and
 * which action buttons it shows. currentID records what the tray is showing, so tapping the same
 * target again slides the tray away. Tapping another target slides the tray down, re-activates it
 * 0.5 s later and swaps the title once it is back. ButtonManager hides all buttons and after the
 * same 0.5 s shows the set for the stadium, for concessions or for any other room. It also stores
 * what the info and collect buttons act on. The info buttons hand over to
 * StadiumUpgradeScreenDisplay, TrainingRoomInfoDisplay, ConcessionInfoDisplay or the stadium info
 * screen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SlideTray : MonoBehaviour
{
    public StadiumUpgradeScreenDisplay StadiumUpgradeScreenScript;
    public StadiumLevel stadiumLevel;
    public TrainingRoomInfoDisplay TrainingRoomScript;
    /// <summary>
    /// Cached copy of StadiumLevel.level, read in Start and UpdateLevel or pushed through
    /// stadiumLevelSetter. The title and upgrade buttons use this copy.
    /// </summary>
    private int stadiumLvl;
    private string slideStringText;
    private string currentID;
    private string zoneIDCollect;
    private string trainingInfoName;
    private string trainingZoneName;
    public GameObject StadiumTray;
    public GameObject ConcessionInfoScreen;
    public GameObject StadiumUpgradeDisplayScreen;
    public GameObject upgradeButton;
    public GameObject inactiveUpgradeButton;
    public GameObject stadiumInfoButton;
    public GameObject collectButton;
    public GameObject infoConcessionButton;
    public GameObject infoButton;
    public GameObject StadiumInfoScreen;
    public Text slideText;
    public GameObject ActiveButton;
    public GameObject InActiveButton;


    [Header("highlight objects")]
    public GameObject[] highlightGO;

    void Start()
    {
        stadiumLevel = GameObject.Find("StadiumLevel").GetComponent<StadiumLevel>();

        stadiumLvl = stadiumLevel.level;

    }

    public void UpdateLevel()
    {
        stadiumLevel = GameObject.Find("StadiumLevel").GetComponent<StadiumLevel>();
        stadiumLvl = stadiumLevel.level;
    }

    void Update()
    {
        // The title is copied from slideStringText every frame, so the trigger branches and
        // delayTextUpdate only change that string.
        slideText.text = slideStringText;
    }

    public void StadiumTrigger()
    {
        highlightClearAll();
        if(MasterCamera.slideUpReady == true && StadiumTray.activeSelf == false)//Show Text 
        {
            slideStringText = "Stadium (Level " + stadiumLvl + ")";
            StadiumTray.SetActive(true);
            currentID = "stadium";

        } else if(StadiumTray.activeSelf == true && currentID != "stadium")//Hide and Show Text
        {
            StadiumTray.GetComponent<Animator>().SetTrigger("slideDown");
            Invoke("resetSlideTray", .5f);
            StartCoroutine(delayTextUpdate("Stadium (Level " + stadiumLvl + ")"));
            currentID = "stadium";
        } else if(StadiumTray.activeSelf == true && currentID == "stadium")
        {
            StadiumTray.GetComponent<Animator>().SetTrigger("slideDown");
            Invoke("turnOffSlideTray", .5f);
            
        } else
        {
            StadiumTray.GetComponent<Animator>().SetTrigger("slideDown");
            Invoke("turnOffSlideTray", .5f);
        }
        // The buttons are rebuilt on every trigger, closing ones included.
        StartCoroutine(ButtonManager("stadium", string.Empty));
    }

    public void TurnOffSlide()
    {
        if (StadiumTray.activeSelf == true)
        {
            StadiumTray.GetComponent<Animator>().SetTrigger("slideDown");
            Invoke("turnOffSlideTray", .5f);
        }
    }

    public void RoomTrigger(string nameText, string zoneID)
    {
        if (MasterCamera.slideUpReady == true && StadiumTray.activeSelf == false)//Show Text 
        {
            slideStringText = nameText;
            StadiumTray.SetActive(true);
            // zoneID must be non-empty and, with its first letter lowered, name an active object,
            // because highlightRoom indexes and looks it up directly.
            highlightRoom(zoneID, true);
            currentID = zoneID;

        }
        else if (StadiumTray.activeSelf == true && zoneID != currentID)//Hide and Show Text
        {
            StadiumTray.GetComponent<Animator>().SetTrigger("slideDown");
            Invoke("resetSlideTray", .5f);
            StartCoroutine(delayTextUpdate(nameText));
            highlightClearAll();
            highlightRoom(zoneID, true);
            currentID = zoneID;

        }
        else if (StadiumTray.activeSelf == true && zoneID == currentID)
        {
            StadiumTray.GetComponent<Animator>().SetTrigger("slideDown");
            Invoke("turnOffSlideTray", .5f);
            highlightRoom(zoneID, false);
            highlightClearAll();
        } else
        {
            StadiumTray.GetComponent<Animator>().SetTrigger("slideDown");
            Invoke("turnOffSlideTray", .5f);
            highlightRoom(zoneID, false);
            highlightClearAll();
        }
        StartCoroutine(ButtonManager(nameText, zoneID));
    }

    /// <summary>
    /// Deactivating the tray also stops polling the collect state.
    /// </summary>
    private void turnOffSlideTray()
    {
        StadiumTray.SetActive(false);
        StopCoroutine("ButtonManager");
        StopCoroutine("checkCollectable");
    }

    /// <summary>
    /// Switching the tray off and then on makes it come up again for the new target.
    /// </summary>
    private void resetSlideTray()
    {
        StadiumTray.SetActive(false);
        StadiumTray.SetActive(true);
    }

    IEnumerator delayTextUpdate(string textUpdate)
    {
        yield return new WaitForSeconds(.5f);
        slideStringText = textUpdate;
        StopCoroutine("delayTextUpdate");
    }

    private void highlightRoom(string zoneIdSetter, bool highlightSetActive)
    {
        Debug.Log(zoneIdSetter + "  " + highlightSetActive);
        ///ROOM FORMATING
        string tempString = zoneIdSetter;
        // Only the first letter is lowered to get the scene object's name: "ZoneA" becomes
        // "zoneA". The highlight is that object's child named "highlight", and a missing child is
        // ignored.
        char letter = char.ToLower(tempString[0]);
        string tempStringFinal = letter + tempString.Substring(1);
        GameObject tempGO = GameObject.Find(tempStringFinal);
        Debug.Log(tempGO);
        Transform tempGOTransform = tempGO.transform.Find("highlight");
        if (tempGOTransform != null)
        {
            tempGOTransform.gameObject.SetActive(highlightSetActive);
        }
    }

    private void highlightClearAll()
    {
        for (int i = 0; i < highlightGO.Length; i++)
        {
            highlightGO[i].SetActive(false);
        }
    }


    public void stadiumLevelSetter(int lvlSetter)
    {
        this.stadiumLvl = lvlSetter;
    }

    public void UpgradeButtonTrigger()
    {
        StadiumUpgradeDisplayScreen.SetActive(true);
        StadiumUpgradeScreenScript.checkText(stadiumLvl);
        StadiumTray.SetActive(false);
    }

    public void InfoButtonTrigger()
    {
        // ButtonManager clears both names at its start and sets them only for rooms that are
        // neither the stadium nor concessions. So this does nothing in those trays, or during the
        // first 0.5 s after a trigger.
        if (trainingInfoName != string.Empty && trainingZoneName != string.Empty) {
            highlightClearAll();
            TrainingRoomScript.PullRoomInfo(trainingInfoName, trainingZoneName);
            StadiumTray.SetActive(false);
        }
    }

    public void ConcessionInfoButtonTrigger()
    {
        // The static id must be set before SetActive, because activation runs
        // ConcessionInfoDisplay.OnEnable, which reads it.
        ConcessionInfoDisplay.concessionId = zoneIDCollect;
        ConcessionInfoScreen.SetActive(true);
        highlightClearAll();
        turnOffSlideTray();

    }

    public void StadiumInfoButton()
    {
        StadiumInfoScreen.SetActive(true);
        turnOffSlideTray();
    }

    IEnumerator ButtonManager(string info, string id)
    {

        StopCoroutine("checkCollectable");
        upgradeButton.SetActive(false);
        inactiveUpgradeButton.SetActive(false);
        collectButton.SetActive(false);
        ActiveButton.SetActive(false);
        InActiveButton.SetActive(false);
        infoButton.SetActive(false);
        infoConcessionButton.SetActive(false);
        stadiumInfoButton.SetActive(false);
        trainingInfoName = string.Empty;
        trainingZoneName = string.Empty;

        // Matches the 0.5 s slide-down, so the new buttons appear with the returning tray.
        yield return new WaitForSeconds(.5f);

        if(info == "stadium")//stadium turn upgrade and stadium info
        {
            // The upgrade is offered up to level 2; from level 3 the greyed button shows instead.
            if (stadiumLvl >= 3){
                upgradeButton.SetActive(false);
                inactiveUpgradeButton.SetActive(true);
            } else{
                upgradeButton.SetActive(true);
                inactiveUpgradeButton.SetActive(false);
            } stadiumInfoButton.SetActive(true);
            
        } else if(info == "Concessions")//special screen
        {
            // Concessions are matched by the info text, not the zone id; the id is kept for the
            // collect and info buttons.
            zoneIDCollect = id;
            StopCoroutine("checkCollectable");
            StartCoroutine("checkCollectable");
            collectButton.SetActive(true);
            infoConcessionButton.SetActive(true);
            

        } else//anything else content screens
        {
            infoButton.SetActive(true);
            trainingZoneName = id;
            trainingInfoName = info;
            Debug.Log(info);

        }
        StopCoroutine("ButtonManager");
    }

    IEnumerator checkCollectable()
    {
        while (true)
        {
            // Polls every 0.1 s; if the zone object is missing, the buttons stay as they are.
            GameObject tempZoneID = GameObject.Find(zoneIDCollect);
            if (tempZoneID != null)
                {
                if (tempZoneID.GetComponent<ConcessionZone>().collectable == true)
                {
                    InActiveButton.SetActive(false);
                    ActiveButton.SetActive(true);

                } else
               {
                    ActiveButton.SetActive(false);
                    InActiveButton.SetActive(true);

                }
            }
            Debug.Log("Check is running");
            yield return new WaitForSeconds(.1f);
        }
    }
    public void slideCollectButton()
    {
        // The id is set only once a concessions tray has opened, so until then a press is ignored.
        if (zoneIDCollect != null && zoneIDCollect != string.Empty)
        {
            GameObject tempZoneID = GameObject.Find(zoneIDCollect);
            if (tempZoneID != null)
            {
                tempZoneID.GetComponent<ConcessionZone>().collectGold();
            }
        }
    }
}
