/*
 * Stops scaled time and shows the assigned fail panel when missionfailpanel is called.
 */
using UnityEngine;

public class level2lion1controller : MonoBehaviour {
	public GameObject failp;

	public void missionfailpanel()
	{
		Time.timeScale = 0;
		failp.SetActive (true);
	}
}
