/*
 * Drives one lion through walk, flee, attack and death. It walks to target1 at 2 units per second,
 * or at 4 after run is called, and on arrival heads for the player at 3. One gethit1 marks it
 * dead, and half a second later dead plays the death animation, shows blood and adds to
 * movelion3.deadcount unless noblood is set. Reaching the player alive calls fail.
 */
using UnityEngine;

public class l3movelion2 : MonoBehaviour {
	public GameObject target1;
	public Animator l3;
	public int count;
	public bool isrun;
	public bool isdead;
	public bool attack;
	public GameObject blood;
	public GameObject player;
	public GameObject failpanel;
	public bool noblood;
	// Use this for initialization
	void Start () {
		player.SetActive (true);
		isrun = false;
		count = 0;
		isdead = false;
		blood.SetActive(false);
		attack = false;
		failpanel.SetActive (false);
		noblood = false;
	}
	
	// Update is called once per frame
	void Update () 
	{  
		if (!isrun &&!isdead && !attack) 
		{
			transform.LookAt (target1.transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target1.transform.position, 2 * Time.deltaTime);
		}
		if (isrun && !isdead && !attack) 
		{
			transform.LookAt (target1.transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target1.transform.position, 4 * Time.deltaTime);

		}
		// Exact equality works because MoveTowards returns the target itself once it is within one
		// step.
		if (transform.position == target1.transform.position) 
		{
			attack = true;
		}
		if (attack) 
		{
			l3.speed = 1;
			l3.SetBool ("walk", false);
			l3.SetBool ("hit", false);
			l3.SetBool ("run", false);
			l3.SetBool ("attack", true);
			transform.LookAt (player.transform.position);
			transform.position = Vector3.MoveTowards (transform.position, player.transform.position, 3 * Time.deltaTime);

		}
		if (transform.position == player.transform.position) 
		{
			if(!isdead)
			Invoke("fail",0);
			// The attack move does not check isdead, so a dead lion can still reach the player;
			// noblood then makes every pending dead call skip its animation and counter.
			if(isdead)
			{
				noblood = true;
				Invoke("dead",0.3f);
			}
		}
	}

	public void fail()
	{
		player.SetActive (false);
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
	{if (!noblood) {
			l3.speed = 0.5f;
			l3.SetBool ("walk", false);
			l3.SetBool ("hit", false);
			l3.SetBool ("run", false);
			l3.SetBool ("death", true);
			movelion3.deadcount++;
			blood.SetActive(true);
		}
	}

	public void run()
	{
		l3.SetBool ("hit", false);
		l3.SetBool ("walk", false);
		l3.SetBool ("run", true);
		l3.SetBool ("death", false);
		isrun = true;
	}
}
