/*
 * Each frame moves the Lion object toward ltarget at 2 units per second; once it is within 3
 * units, the human turns to face it and moves toward target at the same speed.
 */
using UnityEngine;

public class humancontroller : MonoBehaviour {

	public float des;
	public Animator human;
	public GameObject Lion;
	public GameObject target;
	public GameObject ltarget;
	public GameObject dead;
	public bool reach;
	public Animator lion;
	void Start () {
		human.SetBool ("idle", false);
		human.SetBool ("run", false);
		human.SetBool ("fire", true);
		reach = false;
		lion.SetBool ("walk", false);
		lion.SetBool ("run", true);
		dead.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		// des is measured before either object moves this frame, so both checks below see last
		// frame's positions.
		des = (transform.position - Lion.transform.position).magnitude;
		if(des < 3)
		{
			transform.LookAt (Lion.transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target.transform.position, 2 * Time.deltaTime);
		}
		if(des == 0)
		{
			dead.SetActive (true);
		}

		Lion.transform.LookAt (ltarget.transform.position);
		Lion.transform.position = Vector3.MoveTowards (Lion.transform.position, ltarget.transform.position, 2 * Time.deltaTime);
		}
	}
