using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public partial class playerTapInfo : MonoBehaviour, IPointerClickHandler
{
    public static bool playerDragged;

    //DIAMOND____5s
    public void diamond5pressed()
    {
        int cost = diamondcost;
        greyCardButton();

        playerObject = gameObject.name;

        if (playerObject == "Player5")
        {
            if (TrainingManager.player5DisplayIndx == 0)
            {
                greycard.SetActive(true);
            }
            //---zone7a
            else if (TrainingManager.player5DisplayIndx == 1111)
            {
                if (cost <= (ZoneManager.currentDiamondCardQuantity))
                {
                    (ZoneManager.currentDiamondCardQuantity) = (ZoneManager.currentDiamondCardQuantity) - cost;
                    TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - 0.05f;

                }
            }
             else if (TrainingManager.player5DisplayIndx == 1211)
            {
                if (cost <= (ZoneManager.currentDiamondCardQuantity))
                {
                    (ZoneManager.currentDiamondCardQuantity) = (ZoneManager.currentDiamondCardQuantity) - cost;
                    TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - 0.05f;

                }
            }
             else if (TrainingManager.player5DisplayIndx == 1311)
            {
                if (cost <= (ZoneManager.currentDiamondCardQuantity))
                {
                    (ZoneManager.currentDiamondCardQuantity) = (ZoneManager.currentDiamondCardQuantity) - cost;
                    TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - 0.05f;

                }
            }
                else if (TrainingManager.player5DisplayIndx == 2111)
            {
                if (cost <= (ZoneManager.currentDiamondCardQuantity))
                {
                    (ZoneManager.currentDiamondCardQuantity) = (ZoneManager.currentDiamondCardQuantity) - cost;
                    TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - 0.05f;

                }
            }
             else if (TrainingManager.player5DisplayIndx == 3111)
            {
                if (cost <= (ZoneManager.currentDiamondCardQuantity))
                {
                    (ZoneManager.currentDiamondCardQuantity) = (ZoneManager.currentDiamondCardQuantity) - cost;
                    TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - 0.05f;

                }
            }
             else if (TrainingManager.player5DisplayIndx == 4111)
            {
                if (cost <= (ZoneManager.currentDiamondCardQuantity))
                {
                    (ZoneManager.currentDiamondCardQuantity) = (ZoneManager.currentDiamondCardQuantity) - cost;
                    TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - 0.05f;
                }
            }
                else if (TrainingManager.player5DisplayIndx == 5111)
            {
                if (cost <= (ZoneManager.currentDiamondCardQuantity))
                {
                    (ZoneManager.currentDiamondCardQuantity) = (ZoneManager.currentDiamondCardQuantity) - cost;
                    TrainingManager.zone7aTime = TrainingManager.zone7aTime + timeLeft - 0.05f;
                }
            }

            //------------------zone8a

            else if (TrainingManager.player5DisplayIndx == 1121)
            {
                if (cost <= (ZoneManager.currentDiamondCardQuantity))
                {
                    (ZoneManager.currentDiamondCardQuantity) = (ZoneManager.currentDiamondCardQuantity) - cost;
                    TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - 0.05f;

                }
            }
             else if (TrainingManager.player5DisplayIndx == 1221)
            {
                if (cost <= (ZoneManager.currentDiamondCardQuantity))
                {
                    (ZoneManager.currentDiamondCardQuantity) = (ZoneManager.currentDiamondCardQuantity) - cost;
                    TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - 0.05f;

                }
            }
             else if (TrainingManager.player5DisplayIndx == 1321)
            {
                if (cost <= (ZoneManager.currentDiamondCardQuantity))
                {
                    (ZoneManager.currentDiamondCardQuantity) = (ZoneManager.currentDiamondCardQuantity) - cost;
                    TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - 0.05f;

                }
            }
                else if (TrainingManager.player5DisplayIndx == 2121)
            {
                if (cost <= (ZoneManager.currentDiamondCardQuantity))
                {
                    (ZoneManager.currentDiamondCardQuantity) = (ZoneManager.currentDiamondCardQuantity) - cost;
                    TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - 0.05f;

                }
            }
             else if (TrainingManager.player5DisplayIndx == 3121)
            {
                if (cost <= (ZoneManager.currentDiamondCardQuantity))
                {
                    (ZoneManager.currentDiamondCardQuantity) = (ZoneManager.currentDiamondCardQuantity) - cost;
                    TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - 0.05f;

                }
            }
             else if (TrainingManager.player5DisplayIndx == 4121)
            {
                if (cost <= (ZoneManager.currentDiamondCardQuantity))
                {
                    (ZoneManager.currentDiamondCardQuantity) = (ZoneManager.currentDiamondCardQuantity) - cost;
                    TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - 0.05f;

                }
            }
                else if (TrainingManager.player5DisplayIndx == 5121)
            {
                if (cost <= (ZoneManager.currentDiamondCardQuantity))
                {
                    (ZoneManager.currentDiamondCardQuantity) = (ZoneManager.currentDiamondCardQuantity) - cost;
                    TrainingManager.zone8aTime = TrainingManager.zone8aTime + timeLeft - 0.05f;

                }
            }
            //-----------------zone9a

            else if (TrainingManager.player5DisplayIndx == 1131)
            {
                if (cost <= (ZoneManager.currentDiamondCardQuantity))
                {
                    (ZoneManager.currentDiamondCardQuantity) = (ZoneManager.currentDiamondCardQuantity) - cost;
                    TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - 0.05f;

                }
            }
             else if (TrainingManager.player5DisplayIndx == 1231)
            {
                if (cost <= (ZoneManager.currentDiamondCardQuantity))
                {
                    (ZoneManager.currentDiamondCardQuantity) = (ZoneManager.currentDiamondCardQuantity) - cost;
                    TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - 0.05f;

                }
            }
             else if (TrainingManager.player5DisplayIndx == 1331)
            {
                if (cost <= (ZoneManager.currentDiamondCardQuantity))
                {
                    (ZoneManager.currentDiamondCardQuantity) = (ZoneManager.currentDiamondCardQuantity) - cost;
                    TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - 0.05f;

                }
            }
                else if (TrainingManager.player5DisplayIndx == 2131)
            {
                if (cost <= (ZoneManager.currentDiamondCardQuantity))
                {
                    (ZoneManager.currentDiamondCardQuantity) = (ZoneManager.currentDiamondCardQuantity) - cost;
                    TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - 0.05f;

                }
            }
             else if (TrainingManager.player5DisplayIndx == 3131)
            {
                if (cost <= (ZoneManager.currentDiamondCardQuantity))
                {
                    (ZoneManager.currentDiamondCardQuantity) = (ZoneManager.currentDiamondCardQuantity) - cost;
                    TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - 0.05f;

                }
            }
             else if (TrainingManager.player5DisplayIndx == 4131)
            {
                if (cost <= (ZoneManager.currentDiamondCardQuantity))
                {
                    (ZoneManager.currentDiamondCardQuantity) = (ZoneManager.currentDiamondCardQuantity) - cost;
                    TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - 0.05f;
                }
            }
                else if (TrainingManager.player5DisplayIndx == 5131)
            {
                if (cost <= (ZoneManager.currentDiamondCardQuantity))
                {
                    (ZoneManager.currentDiamondCardQuantity) = (ZoneManager.currentDiamondCardQuantity) - cost;
                    TrainingManager.zone9aTime = TrainingManager.zone9aTime + timeLeft - 0.05f;

                }
            }

            //---------------------zone10a

            else if (TrainingManager.player5DisplayIndx == 1141)
            {
                if (cost <= (ZoneManager.currentDiamondCardQuantity))
                {
                    (ZoneManager.currentDiamondCardQuantity) = (ZoneManager.currentDiamondCardQuantity) - cost;
                    TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - 0.05f;

                }
            }
             else if (TrainingManager.player5DisplayIndx == 1241)
            {
                if (cost <= (ZoneManager.currentDiamondCardQuantity))
                {
                    (ZoneManager.currentDiamondCardQuantity) = (ZoneManager.currentDiamondCardQuantity) - cost;
                    TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - 0.05f;

                }
            }
             else if (TrainingManager.player5DisplayIndx == 1341)
            {
                if (cost <= (ZoneManager.currentDiamondCardQuantity))
                {
                    (ZoneManager.currentDiamondCardQuantity) = (ZoneManager.currentDiamondCardQuantity) - cost;
                    TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - 0.05f;

                }
            }
                else if (TrainingManager.player5DisplayIndx == 2141)
            {
                if (cost <= (ZoneManager.currentDiamondCardQuantity))
                {
                    (ZoneManager.currentDiamondCardQuantity) = (ZoneManager.currentDiamondCardQuantity) - cost;
                    TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - 0.05f;

                }
            }
             else if (TrainingManager.player5DisplayIndx == 3141)
            {
                if (cost <= (ZoneManager.currentDiamondCardQuantity))
                {
                    (ZoneManager.currentDiamondCardQuantity) = (ZoneManager.currentDiamondCardQuantity) - cost;
                    TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - 0.05f;

                }
            }
             else if (TrainingManager.player5DisplayIndx == 4141)
            {
                if (cost <= (ZoneManager.currentDiamondCardQuantity))
                {
                    (ZoneManager.currentDiamondCardQuantity) = (ZoneManager.currentDiamondCardQuantity) - cost;
                    TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - 0.05f;

                }
            }
                else if (TrainingManager.player5DisplayIndx == 5141)
            {
                if (cost <= (ZoneManager.currentDiamondCardQuantity))
                {
                    (ZoneManager.currentDiamondCardQuantity) = (ZoneManager.currentDiamondCardQuantity) - cost;
                    TrainingManager.zone10aTime = TrainingManager.zone10aTime + timeLeft - 0.05f;

                }
            }
        }
            PlayerPrefs.SetInt("currentGoldCardPrefs", ZoneManager.currentGoldCardQuantity);
            PlayerPrefs.SetInt("currentDiamondCardPrefs", ZoneManager.currentDiamondCardQuantity);
            PlayerPrefs.Save();
        #if UNITY_ANDROID || UNITY_IPHONE || UNITY_IOS || UNITY_WEBPLAYER || UNITY_WIIU || UNITY_BB10 || UNITY_TIZEN || UNITY_XBOX360 || UNITY_WP8 || UNITY_METRO || UNITY_WSA || WINDOWS_BLACKBERRY || UNITY_BLACKBERRY || UNITY_WIIU || UNITY_TIZEN || UNITY_PSP2 || UNITY_PS4 || UNITY_PSM || UNITY_XBOXONE 
        BackupProfileData.backup();
        #endif
    }
    //DIAMOND____5s

    public void greyCardButton()
    {
        TrainingManagerScript.saveTimePrefs();
        GreyCostText.text = string.Empty;
        greycard.SetActive(true);
        greyOn = true;
        StartCoroutine("greyOnReset");
        TimeRemainText.text = "0 minutes";
        diamondcost = 0;
    }

    IEnumerator greyOnReset()
    {
        yield return new WaitForSeconds(5);
        TrainingManagerScript.loadTimePrefs();
        Debug.Log("back to false");
        greyOn = false;
        
        GreyCostText.text = "0";
        StopCoroutine("greyOnReset");
        Debug.Log("this should be false   " + greyOn);
    }
}
