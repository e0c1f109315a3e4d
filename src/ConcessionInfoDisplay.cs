/*
 * Shows how full one concession's gold card storage is, as "current/max" text and a fill bar. It
 * fills them when enabled and then every 5 s while enabled. The static concessionId must name the
 * concession's object before activation; SlideTray sets it just before switching this screen on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ConcessionInfoDisplay : MonoBehaviour {

    public Text storageCapText;
    public Image storageBar;
    public static string concessionId;

    void OnEnable()
    {
        int tempCurr = GameObject.Find(concessionId).GetComponentInParent <ConcessionZone>().concessionObj.GetGoldCardContainer();
        int tempMax = GameObject.Find(concessionId).GetComponentInParent<ConcessionZone>().concessionObj.GetGoldCardLimit();


        storageCapText.text = "STORAGE CAPACITY: "+ tempCurr + "/" + tempMax;
        // Ratio of current to limit: 1200 of 4000 gives a fill of 0.3.
        storageBar.fillAmount = ((float)tempCurr) / ((float)tempMax);

        StopCoroutine("updateCoroutine");
        StartCoroutine("updateCoroutine");
    }

    IEnumerator updateCoroutine()
    {
        // The loop's first refresh comes one frame after the one OnEnable has just done.
        yield return null;
        while(true)
        {
            updateView();
            yield return new WaitForSeconds(5f);
        }
    }

    void updateView()
    {
        int tempCurr = GameObject.Find(concessionId).GetComponentInParent<ConcessionZone>().concessionObj.GetGoldCardContainer();
        int tempMax = GameObject.Find(concessionId).GetComponentInParent<ConcessionZone>().concessionObj.GetGoldCardLimit();

        storageCapText.text = "STORAGE CAPACITY: " + tempCurr + "/" + tempMax;
        storageBar.fillAmount = ((float)tempCurr) / ((float)tempMax);
    }
}
