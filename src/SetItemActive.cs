using UnityEngine;
using UnityEngine.UI;

public class SetItemActive : MonoBehaviour
{
    public static int zoneOneLevel = 1;
    public static int zoneTwoLevel = 1;
    private int firstDraft;

    public ZoneManager ZoneManagerScript;

    public GameObject ScoreBoardObject;

    public GameObject Zone7aCollect;
    public GameObject Zone9aCollect;
    public GameObject Zone8aCollect;
    public GameObject Zone10aCollect;

    public GameObject Zone9bCollect;
    public GameObject Zone11bCollect;
    public GameObject Zone10bCollect;
    public GameObject Zone12bCollect;

    public GameObject Zone7bCollect;
    public GameObject Zone8bCollect;

    public GameObject Zone7aNotif;
    public GameObject Zone9aNotif;
    public GameObject Zone8aNotif;
    public GameObject Zone10aNotif;
    public GameObject Zone13aNotif;
    public GameObject Zone14aNotif;

    public GameObject Zone9bNotif;
    public GameObject Zone11bNotif;
    public GameObject Zone10bNotif;
    public GameObject Zone12bNotif;
    public GameObject Zone7bNotif;
    public GameObject Zone8bNotif;
    public GameObject Zone13bNotif;
    public GameObject Zone14bNotif;

    private bool firstclick = true;

    public GameObject fieldGoalButton;
    public GameObject receptionsButton;
    public GameObject extraPointButton;
    public GameObject scoreboardButton;
    public GameObject passingTButton;
    public GameObject rushingYButton;

    public GameObject fieldGoalBlocker;
    public GameObject receptionsBlocker;
    public GameObject extraPointBlocker;
    public GameObject ScoreboardBlocker;
    public GameObject passingTBlocker;
    public GameObject rushingYBlocker;

    public GameObject fieldGoalGrey;
    public GameObject receptionsGrey;
    public GameObject extraPointGrey;
    public GameObject ScoreboardGrey;
    public GameObject passingTGrey;
    public GameObject rushingYGrey;

    public GameObject fieldGoalImage;
    public GameObject receptionsImage;
    public GameObject extraPointImage;
    public GameObject ScoreboardImage;
    public GameObject passingTImage;
    public GameObject rushingYImage;

    public GameObject Z1Popup;
    public GameObject Z2Popup;
    public GameObject PlayerPanel;
    public GameObject BuildButton;
    public GameObject DraftButton;
    public GameObject ScorePopupButton;

    public GameObject Z1greyButton;
    public GameObject Z2greyButton;
    
    private string oneofone = "1/1";
    private string twooftwo = "2/2";
    private string oneoftwo = "1/2";
    private string zerooftwo = "0/2";
    private string zeroofone = "0/1";

    public GameObject Z1OrangeCheck2;
    public GameObject Z1OrangeCheck3;
    public GameObject Z1OrangeCheck4;
    public GameObject Z1PopcornLvl1;
    public GameObject Z1PopcornLvl2;
    public GameObject Z1PopcornLvl3;
    public GameObject Z1NachoIcon;
    public GameObject Z1SodaIcon;
    public GameObject Z1HotdogIcon;


    public GameObject Z2OrangeCheck2;
    public GameObject Z2OrangeCheck3;
    public GameObject Z2OrangeCheck4;
    public GameObject Z2PopcornLvl1;
    public GameObject Z2PopcornLvl2;
    public GameObject Z2PopcornLvl3;
    public GameObject Z2NachoIcon;
    public GameObject Z2SodaIcon;
    public GameObject Z2HotdogIcon;

    float Z1fillAmount_GreenBarCap;
    float Z1fillAmount_OrangeBarCap;
    public Image Z1_GreenBarCap;
    public Image Z1_OrangeBarCap;

    float Z1fillAmount_GreenBarPro;
    float Z1fillAmount_OrangeBarPro;
    public Image Z1_GreenBarPro;
    public Image Z1_OrangeBarPro;

    float Z1fillAmount_LevelBar;
    public Image Z1_LevelBar;

    float Z2fillAmount_GreenBarCap;
    float Z2fillAmount_OrangeBarCap;
    public Image Z2_GreenBarCap;
    public Image Z2_OrangeBarCap;

    float Z2fillAmount_GreenBarPro;
    float Z2fillAmount_OrangeBarPro;
    public Image Z2_GreenBarPro;
    public Image Z2_OrangeBarPro;

    float Z2fillAmount_LevelBar;
    public Image Z2_LevelBar;

    public Text countSB;

    private int playersFirstPrefs;
    private int playersFirst = 1;
    private int popcornstand_on_purchase;
    public int price_of_popcorn;
    public int priceOfFrontOffice;
    public int priceOfCoachOffice;
    public int priceOfScoreboard;

    private int zoneOneLevelPrefs;
    private int zoneTwoLevelPrefs;

    private int scoreBoardBuilt; //when 1, greyscale
    private int scoreBoardBuiltPrefs;

    private bool paused;
    private bool focused;


    // Use this for initialization
    void Start () {
        firstDraft = 0;
        PlayerPrefs.SetInt("firstDraftPrefs", firstDraft);

        scoreBoardBuiltPrefs = PlayerPrefs.GetInt("scoreBoardBuiltPrefs", 0);
        scoreBoardBuilt = scoreBoardBuiltPrefs;


        playersFirstPrefs = PlayerPrefs.GetInt("playersFirstPrefs", 1);
        playersFirst = playersFirstPrefs;

        if (ZoneManager.allZonesFull == 1)
        {
            fieldGoalBlocker.SetActive(true);
            receptionsBlocker.SetActive(true);
            extraPointBlocker.SetActive(true);
            passingTBlocker.SetActive(true);
            rushingYBlocker.SetActive(true);

            fieldGoalGrey.SetActive(true);
            receptionsGrey.SetActive(true);
            extraPointGrey.SetActive(true);
            passingTGrey.SetActive(true);
            rushingYGrey.SetActive(true);

            fieldGoalImage.SetActive(false);
            receptionsImage.SetActive(false);
            extraPointImage.SetActive(false);
            passingTImage.SetActive(false);
            rushingYImage.SetActive(false);
        }
        else
        {
            fieldGoalBlocker.SetActive(false);
            receptionsBlocker.SetActive(false);
            extraPointBlocker.SetActive(false);
            passingTBlocker.SetActive(false);
            rushingYBlocker.SetActive(false);

            fieldGoalGrey.SetActive(false);
            receptionsGrey.SetActive(false);
            extraPointGrey.SetActive(false);
            passingTGrey.SetActive(false);
            rushingYGrey.SetActive(false);

            fieldGoalImage.SetActive(true);
            receptionsImage.SetActive(true);
            extraPointImage.SetActive(true);
            passingTImage.SetActive(true);
            rushingYImage.SetActive(true);
        }


        if (scoreBoardBuilt == 1)
        {
            ScoreboardBlocker.SetActive(false);
            scoreboardButton.SetActive(false);
            ScoreboardImage.SetActive(false);
            ScoreboardGrey.SetActive(true);
            countSB.text = oneofone;
            ScorePopupButton.SetActive(true);
            ScoreBoardObject.SetActive(true);
            
        }

        playersFirst = 0;
    }
    	

    public void ScoreboardItemSelected()
    {
        scoreboardButton.SetActive(false);
        ScoreboardImage.SetActive(false);
        ScoreboardGrey.SetActive(true);
        countSB.text = oneofone;
        ScorePopupButton.SetActive(true);
        scoreBoardBuilt = 1;
        ScoreBoardObject.SetActive(true);
        

    }

    public void shopButtonPressed()
    {
        ZoneManager.checkZoneVacancy();

        if (ZoneManager.allZonesFull == 1)
        {
            fieldGoalBlocker.SetActive(true);
            receptionsBlocker.SetActive(true);
            extraPointBlocker.SetActive(true);
            passingTBlocker.SetActive(true);
            rushingYBlocker.SetActive(true);

            fieldGoalGrey.SetActive(true);
            receptionsGrey.SetActive(true);
            extraPointGrey.SetActive(true);
            passingTGrey.SetActive(true);
            rushingYGrey.SetActive(true);

            fieldGoalImage.SetActive(false);
            receptionsImage.SetActive(false);
            extraPointImage.SetActive(false);
            passingTImage.SetActive(false);
            rushingYImage.SetActive(false);
        }
        else
        {
            fieldGoalBlocker.SetActive(false);
            receptionsBlocker.SetActive(false);
            extraPointBlocker.SetActive(false);
            passingTBlocker.SetActive(false);
            rushingYBlocker.SetActive(false);

            fieldGoalGrey.SetActive(false);
            receptionsGrey.SetActive(false);
            extraPointGrey.SetActive(false);
            passingTGrey.SetActive(false);
            rushingYGrey.SetActive(false);

            fieldGoalImage.SetActive(true);
            receptionsImage.SetActive(true);
            extraPointImage.SetActive(true);
            passingTImage.SetActive(true);
            rushingYImage.SetActive(true);
        }

        if(scoreBoardBuilt == 0)
        {
            ScoreboardBlocker.SetActive(false);
            scoreboardButton.SetActive(true);
            ScoreboardImage.SetActive(true);
            ScoreboardGrey.SetActive(false);
            countSB.text = zeroofone;
            ScorePopupButton.SetActive(false);
        }
        else if(scoreBoardBuilt == 1)
        {
            ScoreboardBlocker.SetActive(true);
            scoreboardButton.SetActive(false);
            ScoreboardImage.SetActive(false);
            ScoreboardGrey.SetActive(true);
            countSB.text = oneofone;
            ScorePopupButton.SetActive(true);
        }

        if(priceOfScoreboard > ZoneManager.currentGoldCardQuantity)
        {
            ScoreboardBlocker.SetActive(true);
        }
        else
        {
            ScoreboardBlocker.SetActive(false);

            if (scoreBoardBuilt == 1)
            {
                ScoreboardBlocker.SetActive(true);
            }
        }
    }

    public void Open_PlayerPanel()
    {
        PlayerPanel.SetActive(true);
    }

    public void Close_PlayerPanel()
    {
        PlayerPanel.SetActive(false);
    }

    public void zone7bCollect()
    {
        Zone7bNotif.SetActive(false);
        Zone7bCollect.SetActive(false);

        ZoneManager.currentGoldCardQuantity += (int)ZoneManager.zoneBStored;
        ZoneManager.zoneBStored = 0;
        PlayerPrefs.SetInt("currentGoldCardPrefs", ZoneManager.currentGoldCardQuantity);
        PlayerPrefs.SetInt("currentDiamondCardPrefs", ZoneManager.currentDiamondCardQuantity);
        PlayerPrefs.Save();
        #if UNITY_ANDROID || UNITY_IPHONE || UNITY_IOS || UNITY_WEBPLAYER || UNITY_WIIU || UNITY_BB10 || UNITY_TIZEN || UNITY_XBOX360 || UNITY_WP8 || UNITY_METRO || UNITY_WSA || WINDOWS_BLACKBERRY || UNITY_BLACKBERRY || UNITY_WIIU || UNITY_TIZEN || UNITY_PSP2 || UNITY_PS4 || UNITY_PSM || UNITY_XBOXONE
        BackupProfileData.backup();
        #endif
    }

    public void blockerPressed()
    {
        Debug.Log("your stadium is full");
    }

    //SHOP TEST STUFF_____________________________________

    void OnApplicationQuit()
    {
        PlayerPrefs.SetInt("scoreBoardBuiltPrefs", scoreBoardBuilt);
        PlayerPrefs.SetInt("playersFirstPrefs", playersFirst);
        PlayerPrefs.Save();


    }

    public void saveMyPrefs()
    {
        PlayerPrefs.SetInt("scoreBoardBuiltPrefs", scoreBoardBuilt);
        PlayerPrefs.SetInt("playersFirstPrefs", playersFirst);
        PlayerPrefs.Save();
    }
    public void deleteMyPrefs()
    {
    }


    void OnApplicationPause(bool pauseStatus)
    {
        paused = pauseStatus;
        if (paused)
        {//send the app to the background
            
            PlayerPrefs.SetInt("scoreBoardBuiltPrefs", scoreBoardBuilt);
            PlayerPrefs.SetInt("playersFirstPrefs", playersFirst);
            PlayerPrefs.Save();

        }
        else if (!paused)
        {
            Invoke("Start", 0.1f);
        }
    }

    void OnApplicationFocus(bool hasFocus)
    {
        focused = hasFocus;
        if (focused)
        { //open
            Invoke("Start", 0.05f);
        }
        else if (!focused)
        {
            PlayerPrefs.SetInt("scoreBoardBuiltPrefs", scoreBoardBuilt);
            PlayerPrefs.SetInt("playersFirstPrefs", playersFirst);
            PlayerPrefs.Save();

        }

    }
    //SHOP TEST STUFF_____________________________________
}
