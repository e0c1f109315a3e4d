/*
 * Shows one player's training in a room: energy, progress toward the next milestone, points per
 * level, and either a gold button to start training or a diamond button to finish it.
 * startPlayerDisplay caches the player, room and energy, fills the view once and starts
 * updateCoroutine. That coroutine calls buttonUpdate and updateView every half second until
 * turnOffDisplay stops it. The button handlers charge the wallet, start or skip training, and show
 * a red error card that a two-second coroutine hides again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;

public class TrainingScreenDisplay : MonoBehaviour {
    public GameObject trainingDisplay;
    private GameObject playerGO;
    private TrainingRoom trainingRoom;
    private PlayerData player;
    private PlayerEnergy energy;
    
    public Text topPlayerNameText;
    public Text smallPlayerNameText;
    public Text cardCostText;
    public Text diamondCardText;
    public Text timeRemainingText;
    public Text trainingBarText;
    public Text trainingBarPlusText;
    public Text FinishText;
    public Text energyPercentText;

    public Image playerHexImage;
    public Image blueBarImage;
    public Image orangeBarImage;
    public Image yellowBarImage;
    
    public GameObject goldButton;
    public GameObject diamondButton;
    public GameObject fullyTrained;
    
    public GameObject RedErrorCard;
    public Text RedErrorText;

    public Wallet wallet;
    /// <summary>
    /// Gold price of the next training step, refreshed by buttonUpdate whenever the room is idle; 0
    /// means the player has no further step.
    /// </summary>
    int costForMilestone;
    int roomLevel;

    private Color diamondColor = new Color(85.0f / 255.0f, 197.0f / 255.0f, 216.0f / 255.0f);
    private Color goldColor = new Color(229.0f / 255.0f, 207.0f / 255.0f, 79.0f / 255.0f);
    private Color redColor = new Color(222.0f/255.0f,40.0f/255.0f,40.0f/255.0f);

    public void turnOffDisplay()
    {
        diamondCardText.color = diamondColor;
        cardCostText.color = goldColor;
        trainingDisplay.SetActive(false);
        RedErrorCard.SetActive(false);
        // A coroutine started by name can only be stopped by name, so this string must match the
        // method updateCoroutine.
        StopCoroutine("updateCoroutine");
    }

    public void startPlayerDisplay(PlayerMono playerHex, TrainingRoom trainingRoom)
    {
        Debug.Log("this fired");
        playerGO = playerHex.gameObject;
        player = playerHex.playerObj;
        this.trainingRoom = trainingRoom;
        energy = playerHex.energy;

        string playerImageName = player.GetImageName();
        string playerName = player.GetPlayerName();
        int currentEnergy = energy.Amount;
        // Progress adds the room timer to the time from earlier sessions. The bars divide by the
        // room's total time, e.g. 30 of 120 fills the orange bar to 0.25.
        int currentTrainingTime = trainingRoom.timer.time + trainingRoom.getPrevTrainingTime();
        int nextMilestone = (int)trainingRoom.nextMilestone;
        float totalTrainingTime = trainingRoom.getTotalTrainingTime();
        string niceTrainingRoomName = trainingRoom.getNiceName();
        roomLevel = trainingRoom.level;
        costForMilestone = trainingRoom.getGoldCardCost();

        playerHexImage.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + playerImageName);
        topPlayerNameText.text = playerName;
        smallPlayerNameText.text = playerName;
        // Energy is scaled against 500, so 250 fills half the yellow bar.
        yellowBarImage.fillAmount = currentEnergy / 500f;
        orangeBarImage.fillAmount = currentTrainingTime / totalTrainingTime;
        blueBarImage.fillAmount = nextMilestone / totalTrainingTime;
        cardCostText.text = costForMilestone.ToString();
        energyPercentDisplay(currentEnergy);

        //for the % trained text 
        string s = niceTrainingRoomName;
        // Drops the last five characters, so "Reception Room" becomes "Reception"; a name shorter
        // than five characters throws.
        s = s.Substring(0, s.Length - 5);
        trainingBarText.text = "POINTS PER " + s.ToUpper() + ": " + currentPointsPer() + "PTS";
        trainingBarPlusText.text = "+" + nextPointsPer() + " PTS";

        //hide the unnecessary buttons 
        if (costForMilestone == 0)      
        {
            fullyTrained.SetActive(true);
        }

        else
        {
            fullyTrained.SetActive(false);
        }

        // A milestone already reached leaves the time blank here; updateView later shows --
        // instead.
        int timeUntilNextMilestone = nextMilestone - currentTrainingTime;
        if (timeUntilNextMilestone <= 0)
        {
            timeRemainingText.text = string.Empty;
        }
        else
        {
            timeRemainingText.text = timeUntilNextMilestone.ToString();
        }

        trainingDisplay.SetActive(true);
        // Stopping first keeps a single update loop when the display is opened again for another
        // player.
        StopCoroutine("updateCoroutine");
        StartCoroutine("updateCoroutine");
    }


    // button presses 
    

    public void goldButtonPressed()
    {
        Debug.Log("gold card pressed");
        // Training starts only if the wallet covers the cost and the room is idle. Gold is taken
        // only after tryStartTraining succeeds, so a refusal costs nothing. While the room is
        // training, a press falls to the not-enough-cards branch below.
        if (wallet.CheckGoldPurchase(costForMilestone) && !trainingRoom.currentlyTraining)
        {
            if (trainingRoom.tryStartTraining())
                wallet.MakeGoldPurchase(costForMilestone);
            else
            {
                cardCostText.color = redColor;
                RedErrorText.text = "Player can't train because their energy is low!";
                RedErrorCard.SetActive(true);
                // Restarting the hide coroutine gives the error card a full two seconds after
                // every failed press.
                StopCoroutine("RedLowEnergyWarning");
                StartCoroutine("RedLowEnergyWarning");
                //tell player their energy is to low --> pop up 
                 }
            buttonUpdate();
        }     
        else
        {
            cardCostText.color = redColor;
            RedErrorText.text = "You don't have enough cards to finish training this player!";
            RedErrorCard.SetActive(true);
            StopCoroutine("RedErrorCardWarning");
            StartCoroutine("RedErrorCardWarning");
        }
        
    }

    public void diamondButtonPressed()
    {
        Debug.Log("diamond card pressed");
        int cost = trainingRoom.getTrainingDiamondCost();
        Debug.Log("currently training: " + (trainingRoom.currentlyTraining ? "yes" : "no"));
        // Skipping needs both a successful diamond purchase and a room that is training. Otherwise
        // the diamond price turns red and the error card shows with whatever text it last had.
        if (wallet.MakeDiamondPurchase(cost) && trainingRoom.currentlyTraining) 
        {
            trainingRoom.trySkipTraining();
        }
        else
        {
            //blink the diamond card text 
            diamondCardText.color = redColor;
            RedErrorCard.SetActive(true);
            StopCoroutine("RedErrorCardWarning");
            StartCoroutine("RedErrorCardWarning");
        }
    }

    
    /// <summary>
    /// Picks one of three states. A training room shows the diamond finish button. An idle room
    /// with a zero gold cost shows the fully trained state with both buttons hidden. Any other idle
    /// room shows the gold start button with the refreshed cost.
    /// </summary>
    private void buttonUpdate()
    {
		if (trainingRoom.currentlyTraining)
		{
			goldButton.SetActive(false);
			diamondButton.SetActive(true);
			diamondCardText.text = trainingRoom.getTrainingDiamondCost().ToString(); 
			FinishText.text = "FINISH TRAINING:";
            topPlayerNameText.text = "Player is Training";
        }
        else
        {
			costForMilestone = trainingRoom.getGoldCardCost();

			if (costForMilestone == 0)
			{
				Debug.Log("cap reached");
				fullyTrained.SetActive(true);
				diamondButton.SetActive(false);
				goldButton.SetActive(false);
				timeRemainingText.text = "--";
                topPlayerNameText.text = "Player is Maxed Out!";
            }
			else
			{
				goldButton.SetActive(true);
				diamondButton.SetActive(false);
				cardCostText.text = costForMilestone.ToString();
				FinishText.text = "START TRAINING:";
				topPlayerNameText.text = "Train Player to Level " + nextTrainingLevel() + "?";
			}
        }
    }

    private int nextTrainingLevel()
    {
        string pointType = trainingRoom.getScoreType();
        // The next level is the player's current level for this room's score type plus one.
        int newlvl = (player.getModlvl(pointType)) + 1;
        return newlvl;
    }

    private double currentPointsPer()
    {
        int currentlvl = player.getModlvl(trainingRoom.getScoreType());
        Debug.Log(currentlvl);
        // The player's level indexes the third dimension of the room's matrix, and row [0, 1]
        // holds the points per level.
        return trainingRoom.getTrainingMatrix()[0, 1, currentlvl];
    }

    //will return the next point vaule they will get the next time
    //a player at the top level has no next level, so it returns 0
    private double nextPointsPer()
    {
        int currentlvl = player.getModlvl(trainingRoom.getScoreType());
        currentlvl += 1;
        Debug.Log(currentlvl);
        if (currentlvl >= trainingRoom.getTrainingMatrix().GetLength(2)) return 0;
        return trainingRoom.getTrainingMatrix()[0, 1, currentlvl];
    }

    private void energyPercentDisplay(int energy)
    {
        // energy max is 500 (maps to 100%)
        // need to find the percent ratio then set the text  

        if(energy == 0)
            energyPercentText.text = "0%";
        else
        {
        // Converts energy to a whole percent of 500: 250 gives 100 / 2 = 50, and 333 gives 66
        // after truncation.
        int temp = (int)(100f / (500f / (energy)));
        energyPercentText.text = temp.ToString() + "%";
        }
    }

    private IEnumerator updateCoroutine()
    {
        while (true)
        {
            buttonUpdate();
            updateView();
            // The loop never ends by itself; only a StopCoroutine call with its name ends it.
            yield return new WaitForSeconds(0.5f);
        }
    }

    private void updateView()
    {
        int currentEnergy = energy.Amount;
        Debug.Log("energy: " + energy.Amount);
        int prevTime = trainingRoom.getPrevTrainingTime();
        Debug.Log("prev training time = " + prevTime);
        int currentTrainingTime = trainingRoom.timer.time + prevTime;
        // Both sides of the subtraction include prevTime, so it reduces to milestone minus the
        // room timer: 60 and 45 give "15 minutes".
        int nextMilestone = (int)trainingRoom.nextMilestone + prevTime;
        float totalTrainingTime = trainingRoom.getTotalTrainingTime();
        

        energyPercentDisplay(currentEnergy);
        yellowBarImage.fillAmount = currentEnergy / 500f;
        int timeUntilNextMilestone = nextMilestone - currentTrainingTime;
        if (timeUntilNextMilestone <= 0)
        {
            timeRemainingText.text = "--";
        }
        else
        {
            timeRemainingText.text = timeUntilNextMilestone.ToString() + " minutes";
        }

        orangeBarImage.fillAmount = (currentTrainingTime) / totalTrainingTime;
        blueBarImage.fillAmount = (nextMilestone) / totalTrainingTime;  
        string niceTrainingRoomName = trainingRoom.getNiceName();
        

        //for the % trained text 
        string s = niceTrainingRoomName;
        s = s.Substring(0, s.Length - 5);
        trainingBarText.text = "POINTS PER " + s.ToUpper() + " : " + currentPointsPer() + "PTS";
        trainingBarPlusText.text = "+" + nextPointsPer() + " PTS";
    }

    private IEnumerator RedErrorCardWarning()
    {
        // Hides the error card two seconds after the latest failed press.
        yield return new WaitForSeconds(2.0f);
        RedErrorCard.SetActive(false);
        StopCoroutine("RedErrorCardWarning");
    }

    private IEnumerator RedLowEnergyWarning()
    {
        yield return new WaitForSeconds(2.0f);
        RedErrorCard.SetActive(false);
        StopCoroutine("RedLowEnergyWarning");
    }

}
