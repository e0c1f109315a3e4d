/*
 * Declares a MonoBehaviour that holds a private SoundManager field; Item looks this component up
 * on the System object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class GameController : MonoBehaviour {

	//Add Sound Manager
	private SoundManager soundManager;
}
