using UnityEngine;

/// <summary>
/// Removes its own object half a second after each enable, so every spawned copy is short-lived.
/// </summary>
public class falseblood : MonoBehaviour {

	// Use this for initialization
	void OnEnable () {
		Invoke ("off", 0.5f);
	}
	
	public void off()
	{
		Destroy (gameObject);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
