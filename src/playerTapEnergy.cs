using UnityEngine;

public class playerTapEnergy : MonoBehaviour {

	public static int p1EnergyOn, p2EnergyOn, p3EnergyOn, p4EnergyOn, p5EnergyOn;
	public static float player1EnergyCurrent, player2EnergyCurrent, player3EnergyCurrent, player4EnergyCurrent, player5EnergyCurrent;
	public static float p1EnergyModifier, p2EnergyModifier, p3EnergyModifier, p4EnergyModifier, p5EnergyModifier;
	public static float recoveryTimeLeft;

	public void openEnergyScreen() {
	}

	public void resetPlayerObject() {
	}
}
