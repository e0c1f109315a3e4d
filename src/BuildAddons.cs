/*
 * Holds the popcorn stand fields and a starting master_currency of 100, which UpgradeAddons copies
 * in its Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildAddons : MonoBehaviour {

	public int coefficient;
	private int gainPS_popcorn;
	private int price_of_popcorn;
	public bool popcorn_active;
    private int earned_currency;

    public int master_currency = 100;
}
