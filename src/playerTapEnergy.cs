using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Energy of the five old-stadium player slots, kept on the 0..500 scale PlayerEnergy uses. The
/// placement code adds modifier * 4 for every minute a player spends in the tray or a training
/// zone; a modifier of 0.25 gives the one energy a minute PlayerEnergy recovers, so an empty slot
/// fills in 500 minutes. The slot is picked by this object's name, "Player1" to "Player5".
/// </summary>
public class playerTapEnergy : MonoBehaviour {

	public static int p1EnergyOn, p2EnergyOn, p3EnergyOn, p4EnergyOn, p5EnergyOn;
	public static float player1EnergyCurrent = 500, player2EnergyCurrent = 500, player3EnergyCurrent = 500, player4EnergyCurrent = 500, player5EnergyCurrent = 500;
	public static float p1EnergyModifier = 0.25f, p2EnergyModifier = 0.25f, p3EnergyModifier = 0.25f, p4EnergyModifier = 0.25f, p5EnergyModifier = 0.25f;
	public static float recoveryTimeLeft;                // minutes until the shown slot is full

	public Text energyText;                              // energy of the tapped slot
	int slotShown;                                       // 1 to 5 while the screen is open, 0 when closed

	// Keeps every slot on the 0..500 scale and the open screen current
	void Update () {
		player1EnergyCurrent = Mathf.Clamp(player1EnergyCurrent, 0, 500);
		player2EnergyCurrent = Mathf.Clamp(player2EnergyCurrent, 0, 500);
		player3EnergyCurrent = Mathf.Clamp(player3EnergyCurrent, 0, 500);
		player4EnergyCurrent = Mathf.Clamp(player4EnergyCurrent, 0, 500);
		player5EnergyCurrent = Mathf.Clamp(player5EnergyCurrent, 0, 500);

		if (slotShown != 0) {
			showEnergy();
		}
	}

	public void openEnergyScreen() {
		string playerObject = gameObject.name;
		slotShown = 0;
		if (playerObject == "Player1") {
			slotShown = 1;
		} else if (playerObject == "Player2") {
			slotShown = 2;
		} else if (playerObject == "Player3") {
			slotShown = 3;
		} else if (playerObject == "Player4") {
			slotShown = 4;
		} else if (playerObject == "Player5") {
			slotShown = 5;
		}

		if (slotShown != 0) {
			showEnergy();
		}
	}

	// Shows the slot's energy and the minutes it needs to reach 500 at modifier * 4 a minute
	void showEnergy() {
		float[] energy = { player1EnergyCurrent, player2EnergyCurrent, player3EnergyCurrent, player4EnergyCurrent, player5EnergyCurrent };
		float[] modifier = { p1EnergyModifier, p2EnergyModifier, p3EnergyModifier, p4EnergyModifier, p5EnergyModifier };
		float current = Mathf.Clamp(energy[slotShown - 1], 0, 500);

		recoveryTimeLeft = (500 - current) / (modifier[slotShown - 1] * 4);
		energyText.text = ((int)current).ToString();
	}

	public void resetPlayerObject() {
		slotShown = 0;
		recoveryTimeLeft = 0;
		energyText.text = string.Empty;
	}
}
