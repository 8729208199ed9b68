/*
 * Each frame while reach is false, faces this object toward target, moves it there at 2 units per
 * second and records the remaining distance in mag; Start sets the lion Animator to run.
 */
using UnityEngine;

public class l12move : MonoBehaviour {
	public GameObject target;
	public bool reach;
	public Animator lion;
	public float mag;
	// Use this for initialization
	void Start () {
		reach = false;
		lion.SetBool ("walk", false);
		lion.SetBool ("run", true);
	}

	// Update is called once per frame
	void Update () {
		if (!reach) {
			mag = (transform.position - target.transform.position).magnitude;
			transform.LookAt (target.transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target.transform.position, 2 * Time.deltaTime);
		
		}
	}
}
