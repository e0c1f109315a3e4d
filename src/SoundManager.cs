using UnityEngine;

/// <summary>
/// The sound component on the "System" object that Item and GameController hold.
/// </summary>
public class SoundManager : MonoBehaviour {
}
