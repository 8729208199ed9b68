/*
 * Plays a scripted attack in two phases. While third is false, the lion runs at Human1. Once the
 * lion is within 4 units, Human1 faces it and backs toward Human2. Within 2 units, Human1 and
 * Human2 are hidden and third is set, and from then on the lion runs at Human3 every frame.
 */
using UnityEngine;

public class l12controll : MonoBehaviour {
	public GameObject Lion;
	public GameObject Human1;
	public GameObject Human2;
	public GameObject Human3;
	public GameObject cow;
	public GameObject target1;
	public GameObject target2;
	public GameObject target3;
	public Animator h1;
	public Animator h2;
	public Animator h3;
	public Animator lion;
	public GameObject dead;
	public float lionspeed;
	public float humanspeed;
	public bool t1;
	public bool t2;
	public bool t3;
	public float des;
	public bool third;
	// Use this for initialization
	void Start () {
		t1 = false;
		t2 = false;
		t3 = false;

		h1.SetBool ("idle", false);
		h1.SetBool ("run", false);
		h1.SetBool ("runback", false);
		h1.SetBool ("fire", true);
		third = false;
	}

	public void death()
	{
		Debug.Log ("hamdullah");
	}
	// Update is called once per frame
	void Update () 
	{
		if(!third)
		{
		des = (lion.transform.position - Human1.transform.position).magnitude;
		// Nothing in this class sets t1, t2 or t3 to true, so this branch runs on every frame of
		// the first phase.
		if (!t1 && !t2 && !t3) 
		{
			Lion.transform.LookAt (Human1.transform.position);
			Lion.transform.position = Vector3.MoveTowards (Lion.transform.position, Human1.transform.position, lionspeed * Time.deltaTime);
		
		}
		if (des < 4)
		{
			h1.SetBool ("idle", false);
			h1.SetBool ("run", false);
			h1.SetBool ("fire", true);
			Human1.transform.LookAt (Lion.transform.position);
			Human1.transform.position = Vector3.MoveTowards (Human1.transform.position, Human2.transform.position, lionspeed * Time.deltaTime);
		
		}
		// Once third is true the whole first block is skipped, so the hiding and Human3's turn
		// happen at most once.
		if (des < 2) {
			Human1.SetActive (false);
			Human2.SetActive (false);
			Human3.transform.LookAt (Lion.transform.position);
			third = true;
		}
		}
		if(third)
		{
			Lion.transform.LookAt (Human3.transform.position);
			Lion.transform.position = Vector3.MoveTowards (Lion.transform.position, Human3.transform.position, lionspeed * Time.deltaTime);

		}


	}
}
