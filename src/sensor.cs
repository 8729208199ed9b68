using UnityEngine;

public class sensor : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // Tilt along x gives about 20 degrees of z rotation per frame per unit. It is not scaled
        // by deltaTime, so the speed follows the frame rate.
        float value = Input.acceleration.x;
        Debug.Log("value" + value);
        transform.Rotate(0, 0, 20*value);


	}
}
