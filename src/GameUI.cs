/*
 * Shows the current draft room's saved name and id, then listens on the shared SmartFox connection
 * for extension responses. When a "myDraftPlayer" response arrives, it loads the drafted player's
 * sprite from Resources, falling back to a per-position default. It puts that sprite into the
 * matching side image and gives every tunnel thumbnail listed for that position in
 * DraftPlayerDisplay.positionDict the grey-scale shader. SwipeInfo uses a PlayerPrefs flag so the
 * swipe hint screen opens only once, with later calls playing a slide animation instead.
 */
using System.Collections.Generic;
using UnityEngine;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Logging;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using UnityEngine.UI;

public class GameUI : MonoBehaviour
{

    public Shader greyScaleShader;

    private SmartFox sfs;

    public string QB;
    public string RB;
    public string WR;
    public string TE;
    public string K;

    public GameObject SwipeInfoScreen;
    public Animator SwipeAnim;

    public Image QBSideImage, RBSideImage, WRSideImage, TESideImage, KSideImage;

    public Text roomID;
    public Text roomName;

    /// <summary>
    /// Gates the id 2 slide animation in SwipeInfo; it is cleared after that animation plays.
    /// </summary>
    private bool switcher = false;

    // Use this for initialization
    void Start()
    {

        string currentDraftRoomName;
        int currentDraftId;

        currentDraftRoomName = PlayerPrefs.GetString("currentDraftRoomName");
        currentDraftId = PlayerPrefs.GetInt("currentDraftRoomId");
        roomName.text = currentDraftRoomName;
        roomID.text = currentDraftId.ToString();

        // The listener added here is removed in OnDestroy, so the shared connection doesn't keep
        // calling this handler after the object is gone.
        sfs = ConnectionManagerUtility.getSmartFoxConnection();
        sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
    }

    // Update is called once per frame
    void Update()
    {
        // sfs stays null until Start assigns it; SmartFox queues events until ProcessEvents is
        // called, so the handler runs from this frame loop.
        if (sfs != null)
            sfs.ProcessEvents();
    }

    public void OnExtensionResponse(BaseEvent evt)
    {
        // Only "myDraftPlayer" is handled; every other command is ignored.
        string cmd = (string)evt.Params["cmd"];
        if (cmd == "myDraftPlayer")
        {
            ISFSObject resObj = (SFSObject)evt.Params["params"];


            string draftedPlayerImageIndex = resObj.GetUtfString("imageIndex");
            // Resources.Load returns null when no sprite exists at that path, which selects the
            // fallback branch below.
            Sprite draftedPlayerImage = Resources.Load<Sprite>("Images/" + draftedPlayerImageIndex);



            if (draftedPlayerImage != null)
            {
                string playerPosition = resObj.GetUtfString("playerPosition");
                loadDraftedPlayerImage(playerPosition, draftedPlayerImage);
                fadeSamePosition(playerPosition);

            }
            else if (draftedPlayerImage == null)
            {

                string playerPosition = resObj.GetUtfString("playerPosition");
                // For example, position "RB" loads "Images/defaultRB".
                draftedPlayerImage = Resources.Load<Sprite>("Images/default" + playerPosition);
                loadDraftedPlayerImage(playerPosition, draftedPlayerImage);
                fadeSamePosition(playerPosition);

            }
        }
    }

    public void OnDestroy()
    {
        sfs.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
    }

    /// <summary>
    /// A position other than the five listed leaves every side image unchanged.
    /// </summary>
    void loadDraftedPlayerImage(string position, Sprite draftedPlayerImage)
    {
        if(position == "QB")
        {
            QBSideImage.sprite = draftedPlayerImage;
        }
        if (position == "RB")
        {
            RBSideImage.sprite = draftedPlayerImage;
        }
        if (position == "WR")
        {
            WRSideImage.sprite = draftedPlayerImage;
        }
        if (position == "TE")
        {
            TESideImage.sprite = draftedPlayerImage;
        }
        if (position == "K")
        {
            KSideImage.sprite = draftedPlayerImage;
        }
    }
    void fadeSamePosition(string position)
    {
        Color color = new Color(0.3f, 0.4f, 0.6f);

        // The dictionary indexer throws KeyNotFoundException if the position has no entry.
        List<int[]> samePosition = DraftPlayerDisplay.positionDict[position];

        GameObject tunnelObject = GameObject.Find("Tunnel");
        Transform tunnelTransform = tunnelObject.transform;

        // Each entry is {row, column}: row picks a child of Tunnel, and column picks a child of
        // that row.
        foreach (int[] rowAndColumn in samePosition)
        {
            int row = rowAndColumn[0];
            int column = rowAndColumn[1];

            Transform playerThumbnail = tunnelTransform.GetChild(row).GetChild(column);
            Transform playerImage = playerThumbnail.Find("playerImage");
            // Thumbnails without a playerImage child are skipped.
            if (playerImage != null)
            {
                GameObject gameObjectToFade = playerThumbnail.Find("playerImage").gameObject;
                // Reading .material gives this renderer its own material instance, so only this
                // thumbnail turns grey.
                gameObjectToFade.GetComponent<Renderer>().material.shader = greyScaleShader;
            }


        }
    }

    /// <summary>
    /// With the flag at 0, id 1 shows the screen and sets the flag, and id 0 does nothing. With the
    /// flag at 1, any id plays SlideDownInfo. The id 2 and final branches are reached only when
    /// neither of those cases applies.
    /// </summary>
    public void SwipeInfo(int id)
    {
        if (PlayerPrefs.GetInt("DraftSwipePopUp", 0) == 0 && id == 1)
        {
            SwipeInfoScreen.SetActive(true);
            PlayerPrefs.SetInt("DraftSwipePopUp", 1);
            Debug.Log("if ***********************************************");
        }
        else if (PlayerPrefs.GetInt("DraftSwipePopUp", 0) == 0 && id == 0)
        {
            Debug.Log("else if don't do anything ***********************************************");
        }
        else if (PlayerPrefs.GetInt("DraftSwipePopUp", 0) == 1)
        {
            SwipeAnim.Play("SlideDownInfo");
            Debug.Log("else if ***********************************************");
        }
        else if (id == 2)
        {
            if(switcher == true)
            {
                SwipeAnim.Play("SlideDownInfo");
                switcher = false;
            }
        }
        else
        {
            SwipeInfoScreen.SetActive(false);
            Debug.Log("else ***********************************************");
        }
    }
};
