/*
 * Runs the room shop for the current stadium level, charging gold through Wallet and placing rooms
 * through ZoneFactory. updateShop must be called first. It stores the zone build buttons and wires
 * each one to buildTrigged with its zone name. It also shows override buttons for empty zones and
 * greys the shop out when every zone is filled. A room button only checks the balance and the
 * per-level room limit, stores the pending type and cost, and shows the build buttons.
 * buildTrigged then takes the gold and creates the room at the clicked zone. The scoreboard skips
 * that step and is bought and saved at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ShopLogicv2 : MonoBehaviour
{
    //ScriptGameObjects
    [Header("Scripts")]
    public ZoneFactory ZoneFactoryScript;
    public Wallet WalletScript;
    /// <summary>
    /// Assigned by finding the StadiumLevel object in GreyoutRooms and UpdateCounts, not by
    /// updateShop's parameter of the same name; the room buttons read limits from it, so one of
    /// those must run first.
    /// </summary>
    private StadiumLevel stadiumLevel;

    [Header("Shop Prices")]
    public int ScoreboardCost;
    public int ReceptionRoomCost;
    public int PassingTRoomCost;
    public int RushingYCost;
    public int ExtraPCost;
    /// <summary>
    /// Prices are passed to Wallet, which compares them with the gold balance.
    /// </summary>
    public int FieldGCost;

    [Header("Build Zone Buttons")]
    public GameObject[] Stadium1BuildButtons;
    public GameObject[] Stadium2BuildButtons;
    public GameObject[] Stadium3BuildButtons;


    [Header("Build Zone Override")]
    public GameObject[] Stadium1OverrideButtons;
    public GameObject[] Stadium2OverrideButtons;
    public GameObject[] Stadium3OverrideButtons;


    [Header("Shop Window Objects")]
    public GameObject ShopWindow;
    public GameObject NoCards;
    //Shop Greyout
    public GameObject scoreboardImageGrey;
    public GameObject receptionImageGrey;
    public GameObject passingTImageGrey;
    public GameObject rushingYImageGrey;
    public GameObject extraPImageGrey;
    public GameObject fieldGImageGrey;

    [Header("Locked Items")]
    public GameObject lockFieldG;
    public GameObject lockedRedGO;
    public Text lockedRedText;
    //StringHolder
    private string onPurchaseType;
    private int onPurchaseCost;
    /// <summary>
    /// True when every zone of the level holds a room; it blocks all room buttons except the
    /// scoreboard.
    /// </summary>
    private bool builtOut;
    private bool scoreboardBuilt;

    //StaticCounters
    public Text recText, xpText, ruydText, patdText, fgText;
    /// <summary>
    /// Static per-type room counts shared across instances; this class only reads them and compares
    /// each with the level's limit in possibleRoomTypes.
    /// </summary>
    public static int recCount, xpCount, ruydCount, patdCount, fgCount;

    /// <summary>
    /// Build buttons from the last updateShop call; TurnOnBuildButtons and TurnOffBuildButtons need
    /// it set.
    /// </summary>
    private Button[] buildButtons;

    public void updateShop(List<Button> _buildButtons, StadiumLevel stadiumLevel, string[] stadiumZonePrefs)
    {
        buildButtons = _buildButtons.ToArray();

        foreach(Button button in buildButtons){
            // The zone name comes from the button's grandparent object and is captured per button,
            // so each click passes its own zone to buildTrigged.
            string location = button.transform.parent.parent.gameObject.name;
            // Clearing listeners first keeps repeated updateShop calls from stacking handlers,
            // which would run buildTrigged several times per click.
            button.onClick.RemoveAllListeners();
            button.onClick.AddListener(delegate { buildTrigged(location);});
        }

        bool trigger = false;
        GameObject[] overrideButtons;

        // Every level above 2 uses the level 3 override set.
        if (stadiumLevel.level == 1){
            overrideButtons = Stadium1OverrideButtons;
        } else if (stadiumLevel.level == 2) {
            overrideButtons = Stadium2OverrideButtons;
        } else {
            overrideButtons = Stadium3OverrideButtons;
        }

        // Override button i matches zone key i, so the chosen array must be at least as long as
        // stadiumZonePrefs. A zone with no saved room type shows its override and sets trigger.
        // With three zones and one empty, trigger ends true and GreyoutRooms(false) keeps the shop
        // open.
        for(int i = 0; i < stadiumZonePrefs.Length; i++){
            string val = PlayerPrefs.GetString(stadiumZonePrefs[i]);
            bool active = val == string.Empty || val == null;
            trigger = active || trigger;
            overrideButtons[i].SetActive(active);
        }
        // If no zone is empty, every room image is greyed and builtOut is set.
        GreyoutRooms(!trigger);
        CheckZonePrefs();
        CheckLockedItems(stadiumLevel.level);
    }

    //Checks the prebuilt booleans on load to save from Cache
    private void CheckZonePrefs()
    {
        //Check if Scoreboard is Built
        if (!PrefsXWrapper.Instance.GetBool("scoreboardBuilt", false))
        {
            // The saved flag drives both the grey overlay and the cached scoreboardBuilt field
            // that scoreboardButtonPressed tests.
            scoreboardImageGrey.SetActive(false);
            scoreboardBuilt = false;
        }
        else
        {
            scoreboardImageGrey.SetActive(true);
            scoreboardBuilt = true;
        }
    }

    /// <summary>
    /// Level 1 locks the field goal room and level 2 unlocks it; other levels leave the lock object
    /// as it was.
    /// </summary>
    private void CheckLockedItems(int levelSetter){
        //Check for FG
        if(levelSetter == 1){
            lockFieldG.SetActive(true);
        }else if(levelSetter == 2){
            lockFieldG.SetActive(false);
        }
    }
    //Scoreboard Purchase Button
    public void scoreboardButtonPressed()
    {
        // When the scoreboard is already built, the press does nothing.
        if (!scoreboardBuilt)
        {
            // MakeGoldPurchase both checks and deducts, so the flag is saved only after the gold
            // is taken.
            if (WalletScript.MakeGoldPurchase(ScoreboardCost))
            {
                PrefsXWrapper.Instance.SetBool("scoreboardBuilt", true);
                scoreboardBuilt = true;
                ZoneFactoryScript.ScoreboardSpawner(true);
                scoreboardImageGrey.SetActive(true);
                closeShop();
            }
            else
            {
                NotEnoughCards();
            }
        }
    }

    //Shop Buy Button Presses
    public void receptionButtonPressed()
    {
        // builtOut and the reception limit must both allow another room; with a limit of 2 and
        // recCount at 2, the press is ignored without the no-cards warning.
        if (!builtOut && recCount < stadiumLevel.possibleRoomTypes["Recpt"])
        {
            // Only checks the balance; the gold is taken later in buildTrigged.
            if (WalletScript.CheckGoldPurchase(ReceptionRoomCost))
            {
                onPurchaseCost = ReceptionRoomCost;
                onPurchaseType = "Recpt";
                TurnOnBuildButtons();
                closeShop();
            }
            else
            {
                NotEnoughCards();
            }
        }
    }

    public void passingTButtonPressed()
    {
        if (!builtOut && patdCount < stadiumLevel.possibleRoomTypes["PaTD"])
        {
            if (WalletScript.CheckGoldPurchase(PassingTRoomCost))
            {
                onPurchaseCost = PassingTRoomCost;
                onPurchaseType = "PaTD";
                TurnOnBuildButtons();
                closeShop();

            } else {
                NotEnoughCards();
            }
        }
    }

    public void rushingYButtonPressed()
    {
        if (!builtOut && ruydCount < stadiumLevel.possibleRoomTypes["RuYd"])
        {
            if (WalletScript.CheckGoldPurchase(RushingYCost))
            {
                onPurchaseCost = RushingYCost;
                onPurchaseType = "RuYd";
                TurnOnBuildButtons();
                closeShop();
            } else {
                NotEnoughCards();
            }
        }
    }

    public void extraPButtonPressed()
    {
        if (!builtOut && xpCount < stadiumLevel.possibleRoomTypes["XP"])
        {
            if (WalletScript.CheckGoldPurchase(ExtraPCost))
            {
                onPurchaseCost = ExtraPCost;
                onPurchaseType = "XP";
                TurnOnBuildButtons();
                closeShop();
            } else {
                NotEnoughCards();
            }
        }
    }

    public void fieldGButtonPressed()
    {
        // The FG key is read from possibleRoomTypes, so that dictionary must contain it for the
        // current level.
        if (!builtOut && fgCount < stadiumLevel.possibleRoomTypes["FG"])
        {
            if (WalletScript.CheckGoldPurchase(FieldGCost))
            {
                onPurchaseCost = FieldGCost;
                onPurchaseType = "FG";
                TurnOnBuildButtons();
                closeShop();
            }
            else
            {
                NotEnoughCards();
            }
        }
    }

    //On build Purchase Button trigger for sets
    public void buildTrigged(string loc)
    {   
        Debug.Log("purchase type is: " + onPurchaseType);
        // The pending cost is charged here; if the balance fell below it after the room button was
        // pressed, the build buttons close and no room is made.
        if (WalletScript.MakeGoldPurchase(onPurchaseCost))
        {
            TurnOffBuildButtons();
            ZoneFactoryScript.createNewTrainingRoom(onPurchaseType, loc);
        }
        else
        {
            Debug.Log("Not Enough Cards");
            TurnOffBuildButtons();
        }
        //Reset Onpurchace Variables
        onPurchaseCost = 0;
        // The pending purchase is cleared on both paths, so the next build click needs a new room
        // selection.
        onPurchaseType = string.Empty;
    }


    //
    // -- HELPER FUNCTIONS                ---
    //

    public void UpdateCounts(){
        // Refreshes the cached stadiumLevel from the scene on each call.
        stadiumLevel = GameObject.Find("StadiumLevel").GetComponent<StadiumLevel>();
        int patdMax = stadiumLevel.possibleRoomTypes["PaTD"];
        int recMax = stadiumLevel.possibleRoomTypes["Recpt"];
        int xpMax = stadiumLevel.possibleRoomTypes["XP"];
        int ruydMax = stadiumLevel.possibleRoomTypes["RuYd"];

        // Each counter is shown as count/limit, for example 1/3.
        recText.text = recCount.ToString() + "/" + recMax.ToString();
        xpText.text = xpCount.ToString() + "/" + xpMax.ToString();
        ruydText.text = ruydCount.ToString() +"/" + ruydMax.ToString();
        patdText.text = patdCount.ToString() + "/" + patdMax.ToString();

        // The field goal counter and its limit key are read only from level 2 up, matching the
        // level at which CheckLockedItems unlocks it.
        if(stadiumLevel.level >= 2) {
            int fgMax = stadiumLevel.possibleRoomTypes["FG"];
            fgText.text = fgCount.ToString() + "/" + fgMax.ToString();
        }
        
        // Clears the full greyout, then greys only the types that have reached their limit.
        GreyoutRooms(false);
    }

    public void closeShop(){
        ShopWindow.SetActive(false);
    }

    //Greyouts Button Subset - full = true for completed
    private void GreyoutRooms(bool full){
        stadiumLevel = GameObject.Find("StadiumLevel").GetComponent<StadiumLevel>();
        receptionImageGrey.SetActive(full);
        passingTImageGrey.SetActive(full);
        rushingYImageGrey.SetActive(full);
        extraPImageGrey.SetActive(full);
        fieldGImageGrey.SetActive(full);
        builtOut = full;
        
        // Scans the level 3 zone keys whatever the current level; a type is greyed only when some
        // zone holds it and its count has reached the level's limit.
        foreach(string zonePref in ZoneFactoryScript.stadium3ZonePrefs){
            string roomType = PlayerPrefs.GetString(zonePref, string.Empty);
            if(roomType == "XP"){
                if(xpCount >= stadiumLevel.possibleRoomTypes["XP"]){
                    extraPImageGrey.SetActive(true);
                }
            }else if (roomType == "PaTD")
            {
                if (patdCount >= stadiumLevel.possibleRoomTypes["PaTD"])
                {
                    passingTImageGrey.SetActive(true);
                }
            }else if(roomType == "Recpt"){
                if (recCount >= stadiumLevel.possibleRoomTypes["Recpt"])
                {
                    receptionImageGrey.SetActive(true);
                }
            }else if(roomType == "RuYd"){
                if (ruydCount >= stadiumLevel.possibleRoomTypes["RuYd"])
                {
                    rushingYImageGrey.SetActive(true);
                }
            }else if(roomType == "FG"){
                if (fgCount >= stadiumLevel.possibleRoomTypes["FG"])
                {
                    fieldGImageGrey.SetActive(true);
                }
            }
        }
    }

    private void TurnOnBuildButtons(){
        foreach(Button button in buildButtons){
            button.gameObject.SetActive(true);
        }
    }

    private void TurnOffBuildButtons(){
        foreach(Button button in buildButtons){
            button.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Stopping and restarting by name resets the two-second timer on repeated presses.
    /// </summary>
    private void NotEnoughCards(){
        NoCards.SetActive(true);
        StopCoroutine("NoCardWarning");
        StartCoroutine("NoCardWarning");
    }

    private System.Collections.IEnumerator NoCardWarning()
    {
        yield return new WaitForSeconds(2);
        NoCards.SetActive(false);
        StopCoroutine("NoCardWarning");
    }

    public void NotUnlocked(){
        // Reads nextLevel from the cached stadiumLevel field.
        lockedRedText.text = "This room unlocks at Stadium Level "+ stadiumLevel.nextLevel.ToString();
        lockedRedGO.SetActive(true);
        StopCoroutine("NotUnlockedWarning");
        StartCoroutine("NotUnlockedWarning");
    }

    /// <summary>
    /// Hides the locked message two seconds after it appears.
    /// </summary>
    private System.Collections.IEnumerator NotUnlockedWarning(){
        yield return new WaitForSeconds(2);
        lockedRedGO.SetActive(false);
        StopCoroutine("NotUnlockedWarning");
    }
}
