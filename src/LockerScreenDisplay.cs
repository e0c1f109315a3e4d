/*
 * Shows a player resting in the locker room: an energy bar, the time left to recover, and a
 * diamond price to refill energy at once. startPlayerDisplay stores the player and starts a loop
 * that runs every 0.25 s. The loop recomputes the price from current energy and switches between
 * the price button and the full-energy marker. It also colours the price by whether
 * StadiumLoad.diamondCardAmount can pay it. diamondButtonPressed spends the price from the last
 * refresh, or flashes an error card for 2 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LockerScreenDisplay : MonoBehaviour {

    private PlayerMono player;

    public GameObject lockerDisplay;
    public Text topText;
    public Text smallPlayerNameText;
    public Image playerHexImage;
    public Image yellowBarImage;
    public GameObject diamondButton;
    public Text diamondAmountText;
    public GameObject EnergyFull;
    public Text recoveryTimeLeft;
    public GameObject RedErrorCard;
    private Color diamondColor = new Color(0.333f, 0.772f, 0.843f);
    private Color goldColor = new Color(0.898f, 0.812f, 0.309f);
    private Color redColor = new Color(0.87f, 0.156f, 0.156f);
    /// <summary>
    /// Diamonds needed to refill: one per 5 energy points missing below 500, rewritten on every
    /// refresh.
    /// </summary>
    private int thisDiamondCost;

    public void turnOffDisplay()
    {
        lockerDisplay.SetActive(false);
        StopCoroutine("updateCoroutine");
    }

    public void startPlayerDisplay(PlayerMono passedPlayerName)
    {

        Debug.Log(passedPlayerName + " is the player passed");

        player = passedPlayerName;
        string playerImage = passedPlayerName.GetComponent<PlayerMono>().playerObj.GetImageName();
        string tempPlayerName = passedPlayerName.GetComponent<PlayerMono>().playerObj.GetPlayerName();
        int tempPlayerEnergy = passedPlayerName.energy.Amount;
        // Integer division: energy 200 gives (500-200)/5 = 60 diamonds, and energy 498 gives 0.
        int tempDiamondRateGet = ((500 - tempPlayerEnergy) / 5);

        playerHexImage.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + playerImage);
        topText.text = tempPlayerName + " is in Locker Room";
        smallPlayerNameText.text = tempPlayerName;

        yellowBarImage.fillAmount = tempPlayerEnergy / 500.0f;
        thisDiamondCost = tempDiamondRateGet;
        lockerDisplay.SetActive(true);

        StopCoroutine("updateCoroutine");
        StartCoroutine("updateCoroutine");

    }

    IEnumerator updateCoroutine()
    {
        yield return null;

        while (true)
        {
            updateView();
            yield return new WaitForSeconds(.25f);
        }
    }

    public void diamondButtonPressed()
    {
        // The price checked here is the one cached by the latest refresh, so it can trail current
        // energy by up to 0.25 s.
        if (StadiumLoad.diamondCardAmount >= thisDiamondCost)
        {
            StadiumLoad.diamondCardAmount -= thisDiamondCost;
            player.energy.add(500);
        } else
        {
            diamondAmountText.color = redColor;
            RedErrorCard.SetActive(true);
            // Restarting the 2 s timer keeps the card up until 2 s after the last failed press.
            StopCoroutine("RedErrorCardWarning");
            StartCoroutine("RedErrorCardWarning");
        }
    }

    void updateView()
    {
        int tempPlayerEnergy = player.energy.Amount;
        int tempDiamondCostForThis = ((500 - tempPlayerEnergy) / 5);
        thisDiamondCost = tempDiamondCostForThis;
        // With fewer than 5 points missing, the division gives 0, so the price is held at a
        // minimum of 1; energy 497 costs 1 diamond.
        if(thisDiamondCost <= 0)
        {
            thisDiamondCost = 1;
        }
        yellowBarImage.fillAmount = tempPlayerEnergy / 500.0f;
        
        // Below maxEnergy the recovery time and price button show; at or above it, the full marker
        // replaces the button.
        if(tempPlayerEnergy < player.energy.maxEnergy)
        {
            recoveryTimeDisplayLogic(tempPlayerEnergy);
            EnergyFull.SetActive(false);
            diamondAmountText.text = thisDiamondCost.ToString();
            diamondButton.SetActive(true);
        } else
        {
            recoveryTimeLeft.text = "--";
            EnergyFull.SetActive(true);
            diamondButton.SetActive(false);
        }

        

        if (StadiumLoad.diamondCardAmount >= thisDiamondCost)
        {
            diamondAmountText.color = diamondColor;
        } else
        {
            // When the player can't pay, the label shows the diamonds owned instead of the price,
            // in red.
            diamondAmountText.text = StadiumLoad.diamondCardAmount.ToString();
            diamondAmountText.color = redColor;
        }
    }
    IEnumerator RedErrorCardWarning()
    {
        yield return new WaitForSeconds(2f);

        RedErrorCard.SetActive(false);
        StopCoroutine("RedErrorCardWarning");
    }

    void recoveryTimeDisplayLogic(int energyAmountSetter)
    {
        // Energy from 421 to 499 shows 8 hours, and each lower band of 60 points one hour less,
        // down to 61–120 for 2 hours; 350 falls in 301–360 and shows "6 HOURS". Energy 60 shows "1
        // HOUR", and values from 2 to 59 are shown as that many minutes. 500, 0 and negative
        // values show "--".
        if (energyAmountSetter < 500 && energyAmountSetter > 420)
        {
            recoveryTimeLeft.text = ("8 HOURS");
        } else if(energyAmountSetter < 421 && energyAmountSetter > 360)
        {
            recoveryTimeLeft.text = ("7 HOURS");
        } else if(energyAmountSetter < 361 && energyAmountSetter > 300)
        {
            recoveryTimeLeft.text = ("6 HOURS");
        }else if(energyAmountSetter < 301 && energyAmountSetter > 240)
        { 
        recoveryTimeLeft.text = ("5 HOURS");
        }else if(energyAmountSetter < 241 && energyAmountSetter > 180)
        {
            recoveryTimeLeft.text = ("4 HOURS");
        }else if(energyAmountSetter < 181 && energyAmountSetter > 120)
        { 
        recoveryTimeLeft.text = ("3 HOURS");
        } else if (energyAmountSetter < 121 && energyAmountSetter > 60)
        {
            recoveryTimeLeft.text = ("2 HOURS");
        } else if (energyAmountSetter == 60)
        { 
        recoveryTimeLeft.text = ("1 HOUR");
        } else if (energyAmountSetter < 60 && energyAmountSetter > 1)
        {

            recoveryTimeLeft.text = energyAmountSetter.ToString() + " MINUTES";

        } else if (energyAmountSetter == 1)
        {

            recoveryTimeLeft.text = energyAmountSetter.ToString() + " MINUTE";

        } else
        {
            recoveryTimeLeft.text = ("--");
        }
    }
}
