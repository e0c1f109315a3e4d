/*
 * Lets the player spend gold cards from the static StadiumLoad.goldCardAmount on stadium rooms.
 * The scoreboard is bought in one step: the gold is taken, a PlayerPrefs flag is written and
 * StadiumLoad spawns it. The other four rooms take two steps. A shop button checks the balance,
 * stores the pending room type and cost, and shows build blocks over the unbuilt zones. One of the
 * four zone triggers then charges the stored cost, records the type under that zone's PlayerPrefs
 * key and asks StadiumLoad to respawn the rooms. buildBoxesOff ends every attempt by hiding the
 * blocks and clearing the pending choice.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ShopLogic : MonoBehaviour
{
    //scripts
    public StadiumLoad StadiumLoadScript;

    //shopWindow
    public GameObject shopWindow;

    //ScoreboardFields
    public GameObject scoreboardImageGrey;
    public GameObject scoreboardButton;
    /// <summary>
    /// Built flags are static, so every ShopLogic instance shares them; lateStart reads them to
    /// grey out rooms in the shop.
    /// </summary>
    public static bool scoreboardBuilt;
    /// <summary>
    /// Costs are compared with and subtracted from StadiumLoad.goldCardAmount; at 5000, a balance
    /// of 4999 shows the no-cards warning instead of building.
    /// </summary>
    private int scoreboardCost = 5000;

    //Reception
    public GameObject receptionImageGrey;
    public GameObject receptionButton;
    public static bool receptionBuilt;
    private int receptionCost = 17500;

    //PassingT
    public GameObject passingTImageGrey;
    public GameObject passingTButton;
    public static bool passingTBuilt;
    private int passingTCost = 20000;

    //RushingY
    public GameObject rushingYImageGrey;
    public GameObject rushingYButton;
    public static bool rushingYBuilt;
    private int rushingYCost = 17500;

    //ExtraP
    public GameObject extraPImageGrey;
    public GameObject extraPButton;
    public static bool extraPBuilt;
    private int extraPCost = 10000;

    // build7 zone actual
    public static bool Zone7aBuilt;
    /// <summary>
    /// Each zone has a static built flag and a block object; buildBoxesOn shows a zone's block only
    /// while that flag is false.
    /// </summary>
    public GameObject Zone7aBuildBlock;

    // build8 zone actual
    public static bool Zone8aBuilt;
    public GameObject Zone8aBuildBlock;

    // build9 zone actual
    public static bool Zone9aBuilt;
    public GameObject Zone9aBuildBlock;

    // build10 zone actual
    public static bool Zone10aBuilt;
    public GameObject Zone10aBuildBlock;

    //NoCards
    public GameObject NoCards;

    //StringHolder
    private string onPurchaseType;
    /// <summary>
    /// Pending purchase, set by a room button and used by a zone trigger; a cost of 0 or an empty
    /// type fails the trigger's check.
    /// </summary>
    private int onPurchaseCost;

    /// <summary>
    /// Hides the no-cards warning two seconds after it is started.
    /// </summary>
    private System.Collections.IEnumerator NoCardWarning()
    {
        yield return new WaitForSeconds(2);
        NoCards.SetActive(false);
        StopCoroutine("NoCardWarning");
    }


    public void scoreboardButtonPressed()
    {
        if (scoreboardBuilt)
        {
            Debug.Log("scoreboard already built");
        }
        else
        {
            if (StadiumLoad.goldCardAmount >= scoreboardCost)
            {
                // The scoreboard is charged at once, while the other rooms are charged only when a
                // zone is picked.
                StadiumLoad.goldCardAmount -= scoreboardCost;
                // Stored as the string "true" under the scoreboardBuilt key.
                PlayerPrefs.SetString("scoreboardBuilt", "true");
                StadiumLoadScript.SpawnScoreBoard(true);
                closeShop();
            }
            else
            {
                NoCards.SetActive(true);
                // Stopping before starting restarts the two-second timer, so a second press at 1.5
                // seconds keeps the warning up until 3.5 seconds.
                StopCoroutine("NoCardWarning");
                StartCoroutine("NoCardWarning");
            }
        }
    }

    public void receptionButtonPressed()
    {
        if (receptionBuilt)
        {
            Debug.Log("reception already built");
        }
        else
        {
            // The balance is only checked here and nothing is deducted; the type and cost are held
            // until a zone trigger charges them.
            if (StadiumLoad.goldCardAmount >= receptionCost)
            {
                onPurchaseType = "reception";
                onPurchaseCost = receptionCost;
                buildBoxesOn();
                closeShop();
            }
            else
            {
                NoCards.SetActive(true);
                StopCoroutine("NoCardWarning");
                StartCoroutine("NoCardWarning");
            }
        }
    }

    public void passingTButtonPressed()
    {
        if (passingTBuilt)
        {
            Debug.Log("passingT already built");
        }
        else
        {
            if (StadiumLoad.goldCardAmount >= passingTCost)
            {
                onPurchaseType = "passingTouch";
                onPurchaseCost = passingTCost;
                buildBoxesOn();
                closeShop();
            }
            else
            {
                NoCards.SetActive(true);
                StopCoroutine("NoCardWarning");
                StartCoroutine("NoCardWarning");
            }
        }
    }

    public void rushingYButtonPressed()
    {
        if (rushingYBuilt)
        {
            Debug.Log("rushingY already built");
        }
        else
        {
            if (StadiumLoad.goldCardAmount >= rushingYCost)
            {
                onPurchaseType = "rushingYard";
                onPurchaseCost = rushingYCost;
                buildBoxesOn();
                closeShop();
            }
            else
            {
                NoCards.SetActive(true);
                StopCoroutine("NoCardWarning");
                StartCoroutine("NoCardWarning");
            }
        }
    }

    public void extraPButtonPressed()
    {
        if (extraPBuilt)
        {
            Debug.Log("extraP already built");
        }
        else
        {
            if (StadiumLoad.goldCardAmount >= extraPCost)
            {
                onPurchaseType = "extraPoint";
                onPurchaseCost = extraPCost;
                buildBoxesOn();
                closeShop();
            }
            else
            {
                NoCards.SetActive(true);
                StopCoroutine("NoCardWarning");
                StartCoroutine("NoCardWarning");
            }
        }
    }

    public void closeShop()
    {
        shopWindow.SetActive(false);
    }

    /// <summary>
    /// Shows the build block over each zone whose built flag is false, so the player can pick where
    /// the pending room goes.
    /// </summary>
    public void buildBoxesOn()
    {
        if (!Zone7aBuilt)
        {
            Zone7aBuildBlock.SetActive(true);
        }
        if (!Zone8aBuilt)
        {
            Zone8aBuildBlock.SetActive(true);
        }
        if (!Zone9aBuilt)
        {
            Zone9aBuildBlock.SetActive(true);
        }
        if (!Zone10aBuilt)
        {
            Zone10aBuildBlock.SetActive(true);
        }
    }

    /// <summary>
    /// Hides all four blocks whatever their flags and clears the pending purchase, so a later
    /// trigger without a new room selection fails its check.
    /// </summary>
    public void buildBoxesOff()
    {
        Zone7aBuildBlock.SetActive(false);
        Zone8aBuildBlock.SetActive(false);
        Zone9aBuildBlock.SetActive(false);
        Zone10aBuildBlock.SetActive(false);
        onPurchaseCost = 0;
        onPurchaseType = string.Empty;
    }

    /// <summary>
    /// Rechecks the balance, because it may have changed since the room button was pressed. On
    /// success it takes the cost, saves the room type under this zone's key and respawns the rooms.
    /// Either way the blocks close and the pending choice is cleared.
    /// </summary>
    public void build7aTrigger()
    {
        // With reception pending at 17500 and a balance of 20000, the check passes and 2500
        // remains; with 15000 it logs a failure and nothing is charged.
        if (onPurchaseCost != 0 && onPurchaseType != string.Empty && StadiumLoad.goldCardAmount >= onPurchaseCost)
        {
            StadiumLoad.goldCardAmount -= onPurchaseCost;
            PlayerPrefs.SetString("Zone7aRoomTypePrefs", onPurchaseType);
            StadiumLoadScript.SpawnZoneRooms();
            buildBoxesOff();
        }
        else
        {
            Debug.Log("failed to build");
            buildBoxesOff();
        }
    }

    /// <summary>
    /// Same steps as build7aTrigger, writing the Zone8a key.
    /// </summary>
    public void build8aTrigger()
    {
        if (onPurchaseCost != 0 && onPurchaseType != string.Empty && StadiumLoad.goldCardAmount >= onPurchaseCost)
        {
            StadiumLoad.goldCardAmount -= onPurchaseCost;
            PlayerPrefs.SetString("Zone8aRoomTypePrefs", onPurchaseType);
            StadiumLoadScript.SpawnZoneRooms();
            buildBoxesOff();
        }
        else
        {
            Debug.Log("failed to build");
            buildBoxesOff();
        }
    }

    /// <summary>
    /// Same steps as build7aTrigger, writing the Zone9a key.
    /// </summary>
    public void build9aTrigger()
    {
        if (onPurchaseCost != 0 && onPurchaseType != string.Empty && StadiumLoad.goldCardAmount >= onPurchaseCost)
        {
            StadiumLoad.goldCardAmount -= onPurchaseCost;
            PlayerPrefs.SetString("Zone9aRoomTypePrefs", onPurchaseType);
            StadiumLoadScript.SpawnZoneRooms();
            buildBoxesOff();
        }
        else
        {
            Debug.Log("failed to build");
            buildBoxesOff();
        }
    }

    /// <summary>
    /// Same steps as build7aTrigger, writing the Zone10a key.
    /// </summary>
    public void build10aTrigger()
    {
        if (onPurchaseCost != 0 && onPurchaseType != string.Empty && StadiumLoad.goldCardAmount >= onPurchaseCost)
        {
            StadiumLoad.goldCardAmount -= onPurchaseCost;
            PlayerPrefs.SetString("Zone10aRoomTypePrefs", onPurchaseType);
            StadiumLoadScript.SpawnZoneRooms();
            buildBoxesOff();
        }
        else
        {
            Debug.Log("failed to build");
            buildBoxesOff();
        }
    }

    /// <summary>
    /// Greys each room's shop image when its static built flag is true and shows it otherwise,
    /// reflecting the flags only as they are when this runs.
    /// </summary>
    public void lateStart()
    {
        if (scoreboardBuilt)
        {
            scoreboardImageGrey.SetActive(true);
        }
        else
        {
            scoreboardImageGrey.SetActive(false);
        }

        if (receptionBuilt)
        {
            receptionImageGrey.SetActive(true);
        }
        else
        {
            receptionImageGrey.SetActive(false);
        }

        if (passingTBuilt)
        {
            passingTImageGrey.SetActive(true);
        }
        else
        {
            passingTImageGrey.SetActive(false);
        }

        if (rushingYBuilt)
        {
            rushingYImageGrey.SetActive(true);
        }
        else
        {
            rushingYImageGrey.SetActive(false);
        }

        if (extraPBuilt)
        {
            extraPImageGrey.SetActive(true);
        }
        else
        {
            extraPImageGrey.SetActive(false);
        }
    }
}
