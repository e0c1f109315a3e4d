/*
 * Drives the stadium upgrade dialog: it shows the price and the concession, room and storage
 * gains, colours the price by whether the wallet can afford it, and sends the upgrade request.
 * Start finds the StadiumLevel, builds a StadiumUpgrader, subscribes upgradeSuccess and
 * upgradeFailure, and then fills every part of the dialog. goldButtonTrigger only sends the
 * request; the gold is taken in upgradeSuccess. That handler then saves and reloads the zones,
 * refreshes the tray and camera, re-runs Start below level 3 and closes the dialog.
 */
using UnityEngine.UI;
using UnityEngine;

public class StadiumUpgradeScreenDisplay : MonoBehaviour
{
    public GameObject StadiumUpgradeDisplay;
    public ZoneFactory ZoneFactoryScript;
    public StadiumLevel stadiumLevel;
    public StadiumLevel nextStadiumLevel;
    public StadiumUpgrader stadiumUpgrader;
    public Wallet WalletScript;
    public SlideTray SlideTrayScript;
    public MasterCamera MasterCameraScript;

    public Text topText;
    public Text costText;

    [Header("Concession")]
    public Text ConcessionCountText;
    public Text ConcessionPlusText;
    public Image ConAltOrangeBar;
    public Image ConOrangeBar;
    
    [Header("Room")]
    public Text RoomCountText;
    public Text RoomPlusText;
    public Image RoomAltOrangeBar;
    public Image RoomOrangeBar;

    [Header("Storage")]
    public Text StorageCountText;
    public Text StoragePlusText;
    public Image StorageAltBar;
    public Image StorageBar;

    [Header("Unlock Previews")]
    public GameObject UnlockPreviewlvl2;
    public GameObject UnlockPreviewlvl3;
    public GameObject UIBars;
    public GameObject UnlocksRooms;

    private Color goldColor = new Color(229.0f / 255.0f, 207.0f / 255.0f, 79.0f / 255.0f);
    private Color redColor = new Color(222.0f/255.0f,40.0f/255.0f,40.0f/255.0f);

    // Use this for initialization
    void Start () {

        //find the stadium level scipt 
        stadiumLevel = GameObject.Find("StadiumLevel").GetComponent<StadiumLevel>();

        // update the top text
        topText.text = "" + stadiumLevel.possibleRoomTypes.Keys;
        // create the requester object for an upgrade
        stadiumUpgrader = new StadiumUpgrader(PlayerPrefs.GetString("commId_prefs"), stadiumLevel, null);
        // attach an event that is fired when the upgrade successfully completes
        stadiumUpgrader.success += upgradeSuccess;

        stadiumUpgrader.failure += upgradeFailure;
        // checkText replaces the top text set above with the upgrade question.
        checkText(stadiumLevel.level);
        updateCostText(stadiumLevel.level);
        UIUpdate();
        PreviewUIUpdate();
        TempRemove();
    }

    public void turnOffDisplay()
    {
        TempRemove();
        PreviewUIUpdate();
        updateCostText(stadiumLevel.level);
        Debug.Log(stadiumLevel.level + "level after upgrade");
        StadiumUpgradeDisplay.SetActive(false);
    }


    private void updateCostText(int stadiumlvl)
    {
        if(stadiumlvl == 1)
        {
            // Level 1 costs 30000 and every other level costs 75000; checkText and
            // goldButtonTrigger use the same two figures.
            costText.text = 30000.ToString();
        }
        else
        {
            costText.text = 75000.ToString();
        }
    }

    public void checkText(int stadiumlvl)
    {
        //takes in the stadium level and then checks if you have enough gold for the upgrade 
        topText.text = "Upgrade Stadium to Level " + (stadiumlvl + 1).ToString() + "?";

        if(WalletScript.CheckGoldPurchase((stadiumlvl == 1) ? 30000 : 75000))
            costText.color = goldColor;
        else
            costText.color = redColor;


        
               
    }

    public void goldButtonTrigger()
    {
        // Only affordability is checked here; no gold is taken until the upgrader reports success.
        if(WalletScript.CheckGoldPurchase((stadiumLevel.level == 1) ? 30000 : 75000))
        {
            costText.color = goldColor;
            stadiumUpgrader.upgradeRequest();
        }
            
        else
            costText.color = redColor;
    }   
   
    public void upgradeSuccess(object sender, System.EventArgs e)
    {
        //is this where we charge them and fire the instance of the stadium factory
        if(WalletScript.MakeGoldPurchase(stadiumLevel.level == 2 ? 30000 : 75000))
        {
            Debug.Log("upgrade has been purchased");
            //fire the stadium factory here 
            Debug.Log(stadiumLevel.level + " The stadium level!!!!!!!!!");
            ZoneFactoryScript.Save();
            ZoneFactoryScript.ZoneFactoryLoad();
            SlideTrayScript.UpdateLevel();
            MasterCameraScript.zoomOutCamera(); 
            
            if(stadiumLevel.level != 3)
            {
                // Calling Start again refreshes the texts, bars and previews from the current
                // level. It also builds a new StadiumUpgrader with its own success and failure
                // handlers.
                Start();
            }

            turnOffDisplay();
            
        }
        else
        {
            Debug.Log("upgrade failed to purchase");
        }

    }

    public void upgradeFailure(object sender, System.EventArgs e)
    {
        Debug.Log("upgrade failed");
    }

    private void UIUpdate()
    {
        //update the concession counter object 
        ConcessionCountText.text = "CONCESSIONS: " + stadiumLevel.numConcession;
        // Each plus text shows the gain as next minus current, e.g. 1 concession now and 2 next
        // gives +1.
        ConcessionPlusText.text = "+" + (stadiumLevel.nextNumConcession - stadiumLevel.numConcession);

        //update the room counter object 
        RoomCountText.text = "ROOMS: " + stadiumLevel.numRooms;
        RoomPlusText.text = "+" + (stadiumLevel.nextNumRooms - stadiumLevel.numRooms);

        //update the capacity counter object 
        StorageCountText.text = "STORAGE CAPACITY: " + stadiumLevel.maxGoldCards;
        StoragePlusText.text = "+" + (stadiumLevel.nextMaxGoldCards - stadiumLevel.maxGoldCards);

        //update all the GUI bars 
        ConAltOrangeBar.fillAmount = ((int)stadiumLevel.nextNumConcession) / 2.0f;
        ConOrangeBar.fillAmount = (stadiumLevel.numConcession) / 2.0f;

        RoomAltOrangeBar.fillAmount = (int)(stadiumLevel.nextNumRooms) / 14.0f;
        RoomOrangeBar.fillAmount = (stadiumLevel.numRooms) / 14.0f;
        
        //if capacity is max then change text and capacity 

        if(stadiumLevel.nextLevel >= 3)
        {
            StorageAltBar.fillAmount = 1;
            StorageBar.fillAmount = (0.5f);
            StorageCountText.text = "STORAGE CAPACITY: " + 75000;
            StoragePlusText.text = "+75000";
        }
        else
        {
            // Otherwise the light bar is next capacity over 150000 and the solid bar is current
            // over next: 75000 now and 150000 next give 1 and 0.5.
            StorageAltBar.fillAmount = ((int)stadiumLevel.nextMaxGoldCards) / 150000.0f;
            Debug.Log((stadiumLevel.nextMaxGoldCards) + " (CHECK ME)");
            StorageBar.fillAmount = ((float)(stadiumLevel.maxGoldCards) / (int)stadiumLevel.nextMaxGoldCards);
        }
      
        // At level 1 this overrides the room preview bar to 5/7 and the storage plus text set
        // above.
        if(stadiumLevel.level == 1)
        {
            RoomAltOrangeBar.fillAmount = (5f/7f);
            StoragePlusText.text = "+75000";

        }
    }

    private void PreviewUIUpdate()
    {
        UnlockPreviewlvl2.SetActive(false);
        UnlockPreviewlvl3.SetActive(false);

        // Exactly one preview is shown: the level 2 preview at level 1, and the level 3 preview at
        // any other level.
        if (stadiumLevel.level == 1)
        {
            UnlockPreviewlvl2.SetActive(true);
        }
        else
        {
            UnlockPreviewlvl3.SetActive(true);
        }

    }

    private void TempRemove()
    {
        // Only hides the room unlocks at level 2; nothing here shows them again.
        if(stadiumLevel.level == 2)
        {
            UnlocksRooms.SetActive(false);
        }
    }

       

}
