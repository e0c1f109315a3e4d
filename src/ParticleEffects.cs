/*
 * Flashes the scoreboard particle object: ScoreBoard_PartON activates it, and a coroutine
 * deactivates it 0.25 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ParticleEffects : MonoBehaviour {

	public GameObject ScoreBoardParticle;


	public void ScoreBoard_PartON()
	{
		ScoreBoardParticle.SetActive (true);
		StartCoroutine ("ScoreBoard_PartOFF");
	}
	IEnumerator ScoreBoard_PartOFF()
	{
		yield return new WaitForSeconds (0.25f);
		ScoreBoardParticle.SetActive (false);
		
	}

}
