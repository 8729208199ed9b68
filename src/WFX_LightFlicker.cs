/*
 * A coroutine started in Start toggles the required Light, then waits at least time seconds of
 * frames before the next toggle.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(Light))]
public class WFX_LightFlicker : MonoBehaviour {
	private float timer = 0;
	public float time = 0.05f;

	// Use this for initialization
	void Start () {
		timer = time;

		StartCoroutine("Flicker");	//Enables flickering
	}
	//Flicker repeatedly
	IEnumerator Flicker(){
		while (true)
		{
			//Flicker
			GetComponent<Light>().enabled = !GetComponent<Light>().enabled;

			// Do-while waits at least one frame; with time 0.05 at 60 fps each state lasts about
			// three frames.
			do
			{
				timer -= Time.deltaTime;
				yield return null;
			}
			while (timer > 0);

			timer = time;
		}
	}
}
