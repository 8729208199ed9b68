/*
 * Sends a spawned lion toward the object tagged Respawn at 5 units per second until one gethit1
 * marks it dead. Half a second later, dead adds one to the static count and plays the death
 * animation, and the object is destroyed one second after that.
 */
using UnityEngine;

public class l6movelion : MonoBehaviour {
	public  GameObject target;
	public bool hit;
	public bool isdead;
	public Animator l3;
	public static int count;
	public int coun;
	// Use this for initialization
	void OnEnable () {
		// count is static, so every lion that gets enabled resets the shared tally to 0, including
		// kills already counted.
		count = 0;
		target = GameObject.FindGameObjectWithTag ("Respawn");
		isdead = false;
		hit = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (!isdead) {
			transform.LookAt (target.transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target.transform.position, 5 * Time.deltaTime);
		}
	}


	
	public void gethit1()
	{
		if (isdead)
			return;
		coun++;
		l3.SetBool ("walk", false);
		l3.SetBool ("hit", true);
		l3.SetBool ("run", false);
		l3.SetBool ("death", false);
		Invoke ("run", 0);
		if (coun == 1) {
			isdead = true;
			Invoke("dead",0.5f);
		}
	}
	
	public void dead()
	{
		count++;
		l3.SetBool ("walk", false);
		l3.SetBool ("hit", false);
		l3.SetBool ("run", false);
		l3.SetBool ("death", true);
		Invoke ("des", 1);
	}
	
	public void des()
	{
		Destroy (gameObject);
	}
	public void run()
	{
		l3.SetBool ("hit", false);
		l3.SetBool ("walk", false);
		l3.SetBool ("run", true);
		l3.SetBool ("death", false);
	}
}
