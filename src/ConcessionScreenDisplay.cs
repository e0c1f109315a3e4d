/*
 * Shows one player's concession status: name, portrait, energy on a scale of 500, the concession's
 * gold container on a scale of 5000, and a bonus production rate. startPlayerDisplay fills
 * everything once, remembers the player and starts a loop. Every 0.5 s the loop refreshes the
 * name, energy and container until turnOffDisplay hides the panel and stops it. The container and
 * bonus come from the ConcessionZone found on the player or its parents.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ConcessionScreenDisplay : MonoBehaviour {

    private PlayerMono player;

    public GameObject concessionDisplay;
    public Text topPlayerNameText;
    public Text smallPlayerNameText;
    public Text productionRateText;
    public Text productionRateBonusText;
    public Text energyPercentText;
    public Text capacityPercentText;
    public Image playerHexImage;
    public Image yellowBarImage;
    public Image blueBarImage;
    public Image greenBarImage;
    public Image redBarImage;
    private Color diamondColor = new Color(0.333f, 0.772f, 0.843f);
    private Color goldColor = new Color(0.898f, 0.812f, 0.309f);
    private Color redColor = new Color(0.87f, 0.156f, 0.156f);

    
    
    

    /// <summary>
    /// Stopping by name works because startPlayerDisplay starts the loop by name.
    /// </summary>
    public void turnOffDisplay()
    {
        concessionDisplay.SetActive(false);
        StopCoroutine("updateCoroutine");
    }

    public void startPlayerDisplay(PlayerMono passedPlayerName)
    {
        
        Debug.Log(passedPlayerName + " is the player passed");

        player = passedPlayerName;
        string playerImage = passedPlayerName.GetComponent<PlayerMono>().playerObj.GetImageName();
        string tempPlayerName = passedPlayerName.GetComponent<PlayerMono>().playerObj.GetPlayerName();
        int tempPlayerEnergy = passedPlayerName.energy.Amount;
        // GetComponentInParent searches the player's own object first, then its ancestors, so the
        // player must sit under its concession's zone.
        int tempContainerAmount = passedPlayerName.GetComponentInParent<ConcessionZone>().concessionObj.GetGoldCardContainer();
        Debug.Log(tempContainerAmount);
        int tempBonusRate = passedPlayerName.GetComponentInParent<ConcessionZone>().playerBonusCheck();
        Debug.Log(tempBonusRate);

        playerHexImage.transform.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Images/" + playerImage);
        topPlayerNameText.text = tempPlayerName;
        smallPlayerNameText.text = tempPlayerName;

        // Energy 250 gives a fill of 0.5 and "50%". The int cast truncates, so 1234 stored gold
        // gives a fill of 0.2468 and "24%".
        greenBarImage.fillAmount = tempPlayerEnergy / 500.0f;
        redBarImage.fillAmount = tempContainerAmount / 5000.0f;
        energyPercentText.text = ((int)((tempPlayerEnergy / 500.0f) * 100)).ToString() + "%";
        capacityPercentText.text = ((int)((tempContainerAmount / 5000.0f) * 100)).ToString() + "%";

        productionRateBonusText.text = "+" + tempBonusRate.ToString() + "/HR";

        // The bonus is drawn against a base of 2000 on a scale of 2250: a bonus of 100 fills
        // 2100/2250, about 0.93. The bonus text and this bar are set only here, not in the
        // periodic refresh.
        blueBarImage.fillAmount = ((float)(tempBonusRate + 2000)) / 2250.0f;

        

        concessionDisplay.SetActive(true);

        StopCoroutine("updateCoroutine");
        StartCoroutine("updateCoroutine");

    }

    IEnumerator updateCoroutine()
    {
        yield return null;

        while (true)
        {
            updateView();
            yield return new WaitForSeconds(.5f);
        }
    }

    void updateView()
    {
        int tempPlayerEnergy = player.energy.Amount;
        int tempContainerAmount = player.GetComponentInParent<ConcessionZone>().concessionObj.GetGoldCardContainer();
        Debug.Log(tempContainerAmount);
        string tempPlayerName = player.GetComponent<PlayerMono>().playerObj.GetPlayerName();
        topPlayerNameText.text = tempPlayerName;
        smallPlayerNameText.text = tempPlayerName;
        greenBarImage.fillAmount = tempPlayerEnergy / 500.0f;
        redBarImage.fillAmount = tempContainerAmount / 5000.0f;
        energyPercentText.text = ((int)((tempPlayerEnergy / 500.0f) * 100)).ToString() + "%";
        capacityPercentText.text = ((int)((tempContainerAmount / 5000.0f) * 100)).ToString() + "%";
    }
}
