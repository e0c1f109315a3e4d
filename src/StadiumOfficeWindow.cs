using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

using Sfs2X.Entities.Data;
using Sfs2X;
using Sfs2X.Requests;
using Sfs2X.Core;
using System;

/// <summary>
/// Shows the saved fantasy teams one at a time and polls the server for the shown team's score.
/// </summary>
public class StadiumOfficeWindow : MonoBehaviour
{

    #region FIELDS
    //cache
    private SmartFox sfs;

    //unity editor public fields
    public Text TopTeamText;
    public Transform players;
    public Transform rightButton;
    public Transform leftButton;

    //player vars
    int totalTeams;
    string[] fantasyTeamsList;

    int currentTeam;

    string currentTeamId;

    System.Collections.IEnumerator scoreUpdateCoroutine;


    //gfx vars for No Drafted Team Screen
    public Transform StadiumSlice;
    public Transform NoDraftedTeam;
    public Transform RendererBar;
    #endregion

    #region UNITY FUNCTIONS
    void Start()
    {
        sfs = ConnectionManagerUtility.getSmartFoxConnection();

        currentTeam = 0;

        //_________GET FANTASY ROSTER SETUP

        string result = PlayerPrefs.GetString("fantasyTeams", "NONE");
        if (result != "NONE")
        {
            // The saved value is a comma-separated list of team ids.
            fantasyTeamsList = PlayerPrefs.GetString("fantasyTeams").Split(',');
            totalTeams = fantasyTeamsList.Length;

            //set number of teams for text setup      
            TopTeamText.text = "(TEAM " + (currentTeam + 1) + "/" + totalTeams + ")";

            //we have a team, enable players and buttons
            players.gameObject.SetActive(true);
            leftButton.gameObject.SetActive(true);
            rightButton.gameObject.SetActive(true);
            RendererBar.gameObject.SetActive(true);

            //__________Get Team Player Info, 
            string teamId = fantasyTeamsList[currentTeam];
            currentTeamId = teamId;

            // One enumerator is reused for every team. Stopping and restarting it resumes the same
            // loop, which reads currentTeamId on each pass.
            scoreUpdateCoroutine = updateScoreInvoke();

            getFantasyTeam(teamId); //server request to get players for this team
        }
        else //no team found
        {
            //set number of teams for text setup      
            TopTeamText.text = "(TEAM 0/1)";

            //no team, disable players and buttons
            players.gameObject.SetActive(false);
            leftButton.gameObject.SetActive(false);
            rightButton.gameObject.SetActive(false);

            //gfx setup
            StadiumSlice.gameObject.SetActive(false);
            NoDraftedTeam.gameObject.SetActive(true);
            RendererBar.gameObject.SetActive(false);
        }
    }

    

    public void topText_Update()
    {
        TopTeamText.text = "(TEAM " + (currentTeam + 1) + "/" + totalTeams + ")";
    }

    public void rightButtonPressed()
    {

        currentTeam++;

        // Wraps to the first team after the last. The left button wraps the other way.
        if (currentTeam >= totalTeams)
        {
            currentTeam = 0;
        }

        // This throws if no team list was loaded, because the enumerator is then null.
        StopCoroutine(scoreUpdateCoroutine);

        string teamId = fantasyTeamsList[currentTeam];
        getFantasyTeam(teamId);
    }
    public void leftButtonPressed()
    {
        currentTeam--;

        if (currentTeam < 0)
        {
            currentTeam = totalTeams - 1;
        }

        StopCoroutine(scoreUpdateCoroutine);

        string teamId = fantasyTeamsList[currentTeam];
        getFantasyTeam(teamId);
    }


    private void getFantasyTeam(string fantasyTeamId)
    { //get the fantasy team for a given player
        ISFSObject requestParams = new SFSObject();
        requestParams.PutUtfString("fantasyTeamId", fantasyTeamId);

        sfs.Send(new ExtensionRequest("fantasyRoster", requestParams));

        //save coroutine for killing on leaving screen or getting new team
        currentTeamId = fantasyTeamId;

        StartCoroutine(scoreUpdateCoroutine);
    }

    private void getFantasyScores(string fantasyTeamId)
    {
        ISFSObject requestParams = new SFSObject();



        requestParams.PutUtfString("fantasyTeamId", fantasyTeamId);
        sfs.Send(new ExtensionRequest("rfscore", requestParams));
    }

    #endregion

    #region COROUTINES
    /// <summary>
    /// Waits 1 second, then requests scores every 10 seconds until stopped.
    /// </summary>
    private System.Collections.IEnumerator updateScoreInvoke()
    {
        yield return new WaitForSeconds(1);

        while (true)
        {
            getFantasyScores(currentTeamId);

            yield return new WaitForSeconds(10);
        }
    }
    #endregion
}
