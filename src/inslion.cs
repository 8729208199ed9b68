using UnityEngine;

public class inslion : MonoBehaviour {
	public GameObject lion;
	// Use this for initialization
	void Start () {
		// The loop repeats every 2 seconds for the life of this object.
		Invoke ("ins", 2f);
	}
	
	public void ins()
	{
		Instantiate (lion, transform.position, Quaternion.identity);
		Invoke ("ins", 2);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
