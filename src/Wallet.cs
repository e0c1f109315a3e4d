/*
 * Keeps the player's gold card, diamond card and trophy balances, which Awake loads from
 * PlayerPrefs with defaults when nothing is saved. Each frame, Update copies the balances into the
 * UI texts and caps gold at the stadium level's maximum. Purchases and changes to gold or diamonds
 * pass both amounts to BackupProfileData. The full PlayerPrefs save runs on quit, on pause and on
 * losing focus.
 */
using UnityEngine;
using UnityEngine.UI;

public class Wallet : MonoBehaviour
{
    bool paused;
    bool focused;

    [Header("UI Texts")]
    public Text mainGoldCardText;
    public Text mainDiamondCardText;
    public Text mainTrophyText;
    public Text shopGoldCardText;
    public Text shopDiamondCardText;
    public Text purchaseCardDiamondText;
    public Text purchaseCardGoldText;

    private int goldCardAmount;
    private int diamondCardAmount;
    private int trophyAmount;

    /// <summary>
    /// Found by name in Start; Update reads maxGoldCards from it every frame, so the StadiumLevel
    /// object must exist in the scene.
    /// </summary>
    public StadiumLevel stadiumLevel;

    void Awake()
    {
        //Card Amounts
        goldCardAmount = PlayerPrefs.GetInt("currentGoldCardPrefs", 16180);
        diamondCardAmount = PlayerPrefs.GetInt("currentDiamondCardPrefs", 25);
        trophyAmount = PlayerPrefs.GetInt("trophyCount", 100);
    }

    void Start()
    {
        stadiumLevel = GameObject.Find("StadiumLevel").GetComponent<StadiumLevel>();
    }

    void Update()
    {
        mainGoldCardText.text = goldCardAmount.ToString();
        mainDiamondCardText.text = diamondCardAmount.ToString();
        mainTrophyText.text = trophyAmount.ToString();
        shopGoldCardText.text = goldCardAmount.ToString();
        shopDiamondCardText.text = diamondCardAmount.ToString();
        purchaseCardGoldText.text = goldCardAmount.ToString();
        purchaseCardDiamondText.text = diamondCardAmount.ToString();
        // The cap runs after the texts are written, so a value above it is displayed for one frame
        // before being lowered.
        if(goldCardAmount > stadiumLevel.maxGoldCards){
            goldCardAmount = stadiumLevel.maxGoldCards;
        }
    }

    //Check a Gold Card Purchase
    public bool CheckGoldPurchase(int cost)
    {
        // Reads the balance without changing it.
        if (goldCardAmount >= cost)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    //Make a Gold Card Purchase
    public bool MakeGoldPurchase(int cost)
    {
        // When the balance is short, returns false and leaves it unchanged; with 16180 gold, a
        // 5000 purchase leaves 11180.
        if (goldCardAmount >= cost)
        {
            goldCardAmount -= cost;
            purchaseBackup();
            return true;
        }
        else
        {
            return false;
        }
    }

    //Make Diamond Card Purchase
    public bool MakeDiamondPurchase(int cost)
    {
        if (diamondCardAmount >= cost)
        {
            diamondCardAmount -= cost;
            purchaseBackup();
            return true;
        }
        else
        {
            return false;
        }
    }

    //
    //  --- CARD AMOUNTING FUNCTIONS
    //

    public void AddGoldCardAmount(int goldCardAdder)
    {
        // No upper bound here; Update lowers gold to the level cap on the next frame.
        goldCardAmount += goldCardAdder;
        purchaseBackup();
    }

    public void SetGoldCardAmount(int goldCardSetter)
    {
        goldCardAmount = goldCardSetter;

        purchaseBackup();
    }

    public int GetGoldCardAmount(){
        return goldCardAmount;
    }

    public void AddDiamondCardAmount(int diamondCardAdder)
    {
        diamondCardAmount += diamondCardAdder;

        purchaseBackup();
    }

    public void SetDiamondCardAmount(int diamondCardSetter)
    {
        diamondCardAmount = diamondCardSetter;

        purchaseBackup();
    }

    public int GetDiamondCardAmount(){
        return diamondCardAmount;
    }

    /// <summary>
    /// Trophies are not passed to the backup and are written only by Save.
    /// </summary>
    public void SetTrophyAmount(int trophySetter){
        trophyAmount = trophySetter;
    }

    public int GetTrophyAmount(){
        return trophyAmount;
    }

    /// <summary>
    /// Sends only the gold and diamond amounts to the backup.
    /// </summary>
    private void purchaseBackup()
    {
        BackupProfileData.backup(goldCardAmount, diamondCardAmount);
    }

    /// <summary>
    /// Writes all three balances, flushes PlayerPrefs, then runs the backup.
    /// </summary>
    void Save()
    {
        PlayerPrefs.SetInt("currentGoldCardPrefs", goldCardAmount);
        PlayerPrefs.SetInt("currentDiamondCardPrefs", diamondCardAmount);
        PlayerPrefs.SetInt("trophyCount", trophyAmount);
        PlayerPrefs.Save();

        purchaseBackup();
    }

    void OnApplicationQuit()
    {
        Save();
    }

    void OnApplicationPause(bool pauseStatus)
    {
        // Saves when the app pauses; resuming does nothing.
        paused = pauseStatus;
        if (paused)
        {
            Save();
        }
        else if (!paused)
        {

        }
    }

    void OnApplicationFocus(bool hasFocus)
    {
        // Saves when focus is lost; regaining focus does nothing.
        focused = hasFocus;
        if (focused)
        {

        }
        else if (!focused)
        {
            Save();
        }

    }
}
