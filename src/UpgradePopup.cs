/*
 * Opens and closes the stadium's popup windows from UI buttons. Start hides the zone, score,
 * notification and front office windows. The notification, front office and score open methods
 * each show their own window and hide the others, so only one of them is visible at a time. The
 * zone popup open methods hide the shop, the score popup and the other zone popup but leave their
 * own popup as it is, and the welcome screen and score window button are switched on and off on
 * their own.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UpgradePopup : MonoBehaviour {
    public GameObject popupZ1;
    public GameObject popupZ2;
    public GameObject shopwindow;
    public GameObject Scorepopup;
    public GameObject ScoreWindowbutton;
    public GameObject welcomeScreen;

    public GameObject notificationWindow;
    public GameObject frontOfficeWindow;
    // Use this for initialization
    void Start () {
        // The shop window and the welcome screen are not hidden here, so they keep their state
        // from the scene.
        popupZ1.SetActive(false);
        popupZ2.SetActive(false);
        Scorepopup.SetActive(false);
        notificationWindow.SetActive(false);
        frontOfficeWindow.SetActive(false);
    }
    public void notificationWindow_Open()
    {
        // The welcome screen is not part of this exclusive group and stays as it is.
        notificationWindow.SetActive(true);
        shopwindow.SetActive(false);
        popupZ1.SetActive(false);
        popupZ2.SetActive(false);
        Scorepopup.SetActive(false);
        frontOfficeWindow.SetActive(false);
    }

    public void notificationWindow_Close()
    {
        notificationWindow.SetActive(false);
    }

    public void frontOfficeWindow_Open()
    {
        frontOfficeWindow.SetActive(true);
        shopwindow.SetActive(false);
        popupZ1.SetActive(false);
        popupZ2.SetActive(false);
        Scorepopup.SetActive(false);
        notificationWindow.SetActive(false);
    }

    public void frontOfficeWindow_Close()
    {
        frontOfficeWindow.SetActive(false);
    }

    public void popupZ1_Open()
    {
        shopwindow.SetActive(false);
        popupZ2.SetActive(false);
        Scorepopup.SetActive(false);
    }
    public void popupZ2_Open()
    {
        shopwindow.SetActive(false);
        popupZ1.SetActive(false);
        Scorepopup.SetActive(false);
    }
    public void ScorePopup_Open()
    {
        Scorepopup.SetActive(true);
        popupZ2.SetActive(false);
        shopwindow.SetActive(false);
        popupZ1.SetActive(false);
        notificationWindow.SetActive(false);
        frontOfficeWindow.SetActive(false);
    }

    public void WelcomeScreen_Open()
    {
        welcomeScreen.SetActive(true);
    }

    public void WelcomeScreen_Close()
    {
        welcomeScreen.SetActive(false);
    }

    public void popupZ1_Close()
    {
        popupZ1.SetActive(false);
    }

    public void popupZ2_Close()
    {
        popupZ2.SetActive(false);
    }

    public void ScorePopup_Close()
    {
        Scorepopup.SetActive(false);
    }

    public void ScoreWindowbutton_Deactivate()
    {
        ScoreWindowbutton.SetActive(false);
    }

    public void ScoreWindowbutton_Reactivate()
    {
        ScoreWindowbutton.SetActive(true);
    }

    IEnumerator ScoreWindowbutton_Awake()
    {
        yield return new WaitForSeconds(10);
    }
}
