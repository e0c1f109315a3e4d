/*
 * test_shop toggles the shop window based on its active-in-hierarchy state and hides NoCards,
 * while test_shopOFF only hides the shop. If the shop's parent is inactive, activeInHierarchy
 * reads false, so the toggle always sets the shop active.
 */
using UnityEngine;
using UnityEngine.UI;

public class testshop : MonoBehaviour {
    public GameObject NoCards; 
    public GameObject theshop;
    public GameObject specialScoreBoard;
    public void test_shop()
    {
        theshop.SetActive(!theshop.activeInHierarchy);
        NoCards.SetActive(false);
    }
    public void test_shopOFF()
    {
        theshop.SetActive(false);
    }

}
