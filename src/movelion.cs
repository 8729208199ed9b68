using UnityEngine;

/// <summary>
/// Moves toward target while enabled and removes itself on arrival.
/// </summary>
public class movelion : MonoBehaviour {
public GameObject target;
	// Use this for initialization
	
	private void OnEnable()
	{
		Invoke("move",0);
	}

	// Ends the move loop while disabled, so OnEnable starts only one.
	private void OnDisable()
	{
		CancelInvoke("move");
	}

	public void move()
	{
	transform.LookAt(target.transform.position);
	transform.position=Vector3.MoveTowards(transform.position,target.transform.position,1*Time.deltaTime);
	// Invoke with delay 0 runs again on the next frame, so this acts as a per-frame loop outside
	// Update.
	Invoke("move",0);
	if(transform.position==target.transform.position)
	{
	Destroy(gameObject);
	}
	}
	// Update is called once per frame
	void Update () {
	}
}
