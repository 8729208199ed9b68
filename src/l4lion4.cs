/*
 * Walks a lion along t1, t2 and t3 at 1 unit per second until it is hit; on the last leg failp,
 * which stops time and shows the fail panel, is queued 1.5 seconds out. The first gethit sets hit
 * to stop the walk, and dead adds one to l4lion3.deadcount and plays the death animation. run
 * starts attack, which re-queues itself, walks to t3 and then lunges toward p_target.
 */
using UnityEngine;

public class l4lion4 : MonoBehaviour {

	public GameObject t1;
	public GameObject t2;
	public GameObject t3;
	public bool target1;
	public bool target2;
	public bool target3;
	public bool target4;
	public bool hit;
	int count = 0;
	public Animator l;
	public GameObject p_target;
	public GameObject Player;
	public bool reach;
	public GameObject fail;
	void Start () {
		Time.timeScale = 1;
		 hit = false;

		target1 = false;
		target2 = false;
		target3 = false;
		target4 = false;
		reach= false;
		 count = 0 ;
		fail.SetActive (false);
	}

	void Update () {
		if (!hit) {
		if (!target1 && !target2) {
			transform.LookAt (t1.transform.position);
			transform.position = Vector3.MoveTowards (transform.position, t1.transform.position, 1 * Time.deltaTime);
		}
		if (target1 && !target2) {
			transform.LookAt (t2.transform.position);
			transform.position = Vector3.MoveTowards (transform.position, t2.transform.position, 1 * Time.deltaTime);
		}
		if (target1 && target2) {
			transform.LookAt (t3.transform.position);
			transform.position = Vector3.MoveTowards (transform.position, t3.transform.position, 1 * Time.deltaTime);

			// Scheduled every frame on the final leg, so failure follows 1.5 seconds after that
			// leg begins unless time stops first or gethit cancels it.
			Invoke ("failp", 1.5f);
		}
		if (transform.position == t1.transform.position) {
			target1 = true;
		}
		if (transform.position == t2.transform.position) {
			target2 = true;
		}
		}
	}

	public void gethit()
	{
		// A lion already hit is dead: later hits count nothing.
		if (hit)
			return;
		count++;
		hit = true;
		// Cancels every queued failp at once, including those queued on each earlier frame of the
		// last leg.
		CancelInvoke ("failp");
		l.SetBool ("walk", false);
		l.SetBool ("hit", true);
		l.SetBool ("run", false);
		l.SetBool ("death", false);
		Invoke ("dead", 0);
	}

	public void dead()
	{
		l4lion3.deadcount++;
		 
		l.SetBool ("attack", false);
		l.SetBool ("walk", false);
		l.SetBool ("hit", false);
		l.SetBool ("run", false);
		l.SetBool ("death", true);
	}
	public void run()
	{
		l.SetBool ("walk", false);
		l.SetBool ("hit", false);
		l.SetBool ("run", true);
		l.SetBool ("death", false);
		Invoke ("attack", 0);

	}
	public void attack()
	{
		// Farther than 0.5 units from t3, the lion walks there unless reach is already set. Within
		// 0.5 units it switches to the attack animation and moves toward p_target at 50 units per
		// second.
		if ((transform.position - t3.transform.position).magnitude > 0.5) {
			if(!reach)
			{
			transform.LookAt (t3.transform.position);
			transform.position = Vector3.MoveTowards (transform.position, t3.transform.position, 1 * Time.deltaTime);
			}
			// Re-queues attack with no delay, so it keeps repeating; nothing in this class stops
			// it.
			Invoke ("attack", 0f);
		} else {
			l.SetBool ("walk", false);
			reach = true;
			l.SetBool ("hit", false);
			l.SetBool ("run", false);
			l.SetBool ("death", false);
			l.SetBool ("attack", true);


			l.speed = 1;

			transform.LookAt (Player.transform.position);
			transform.position = Vector3.MoveTowards (transform.position, p_target.transform.position, 50 * Time.deltaTime);
			Invoke ("attack", 0f);
			Invoke ("failp", 1.5f);
		}
	}

	public void failp()
	{
		Time.timeScale = 0;
		fail.SetActive (true);
	}

	public void restart()
	{
		Application.LoadLevel ("level4gameplay");
	}

	public void main()
	{
		Application.LoadLevel ("Menu");
	}
}
