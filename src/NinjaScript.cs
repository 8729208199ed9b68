using UnityEngine;

public class NinjaScript : MonoBehaviour {
	// Plays the swoosh on this object's AudioSource.
	public void Woosh()
	{
		GetComponent<AudioSource> ().Play ();
	}
}
