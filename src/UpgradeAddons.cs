/*
 * Runs the popcorn stand upgrade. It copies the starting currency from BuildAddons on the System
 * object, charges the next price when a level is bought, and adds income every second according to
 * the current level.
 */
using UnityEngine;

public class UpgradeAddons : MonoBehaviour {

	private int currency;
	int upgradeLVL_popcorn = 1;

	public int [] upgrade_prices = new int [] {150, 300, 700, 1400, 3000, 7000, 14000, 28000, 56000, 84000, 168000, 336000};
	public int [] productionLVLS_popcorn = new int [] {1, 2, 4, 6, 8, 10, 12, 14, 16, 18, 20, 22};

	void Start(){

		GameObject system = GameObject.Find ("System");
		BuildAddons plot = system.GetComponent <BuildAddons> (); 
		// Copies the int once, so spending here does not change BuildAddons.master_currency.
		currency = plot.master_currency;

	}


	public void onClickUpgradePopcorn(){
		// The level rises only when paid for, up to the last price. Reaching level n costs
		// upgrade_prices[n-1], so level 2 costs 300.
		if (upgradeLVL_popcorn < upgrade_prices.Length && currency >= upgrade_prices[upgradeLVL_popcorn])
		{
			upgradeLVL_popcorn ++;
			currency -= upgrade_prices[upgradeLVL_popcorn -1];
			Debug.Log ("You have upgraded your popcorn stand to level " + upgradeLVL_popcorn);

			// Schedules gainPSPopcorn to run every second, starting one second after this upgrade.
			InvokeRepeating ("gainPSPopcorn", 1, 1);
		} 
	}
	void gainPSPopcorn(){
		// Income is the table entry for the current level: level 2 pays 2 per call, and level 12
		// pays 22.
		currency += productionLVLS_popcorn[upgradeLVL_popcorn - 1];
	}

	public void onClickUpgradeHotdog(){

	}
}
