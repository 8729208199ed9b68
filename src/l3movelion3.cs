/*
 * Moves a lion toward target1 at 2 units per second, or at 3 after run is called, and shows the
 * fail panel while it stands on target1. One gethit1 sets isdead, which stops the movement at
 * once. Half a second later, dead plays the death animation, shows blood and adds one to
 * movelion3.deadcount.
 */
using UnityEngine;

public class l3movelion3 : MonoBehaviour {
	public GameObject target1;
	public Animator l3;
	public int count;
	public bool isrun;
	public bool isdead;
	public GameObject blood;
	public GameObject failpanel;
	public GameObject player;
	// Use this for initialization
	void Start () {
		isrun = false;
		count = 0;
		isdead = false;
		blood.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {


		if (!isrun &&!isdead) 
		{
			transform.LookAt (target1.transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target1.transform.position, 2 * Time.deltaTime);
		}
		if (isrun && !isdead) 
		{
			transform.LookAt (target1.transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target1.transform.position, 3 * Time.deltaTime);
		}
		// This check ignores isdead, so the fail panel is activated on every frame the lion sits
		// on target1.
		if(transform.position == target1.transform.position)
		{
			Invoke("fail",0);
		}


	}

	public void fail()
	{
		failpanel.SetActive (true);
	}
	public void gethit1()
	{
		if (isdead)
			return;
		count++;
		l3.SetBool ("walk", false);
		l3.SetBool ("hit", true);
		l3.SetBool ("run", false);
		l3.SetBool ("death", false);
		Invoke ("run", 0.5f);
		if (count == 1) {
			isdead = true;
			Invoke("dead",0.5f);
		}
	}
	
	public void dead()
	{
		l3.speed = 0.5f;
		l3.SetBool ("walk", false);
		l3.SetBool ("hit", false);
		l3.SetBool ("run", false);
		l3.SetBool ("death", true);
		blood.SetActive(true);
		movelion3.deadcount++;
	}
	
	public void run()
	{
		l3.SetBool ("hit", false);
		l3.SetBool ("walk", false);
		l3.SetBool ("run", true);
		l3.SetBool ("death", false);
		isrun = true;
	}
	public void gethit2()
	{
		 
	}
	public void gethit3()
	{
		 
	}
}
