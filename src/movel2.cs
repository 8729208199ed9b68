/*
 * Moves this object toward target at 3 units per second while hit and isdead are both false, and
 * on reaching it freezes time and shows the fail panel. On its first hit, gethit1 sets the hit
 * flags, marks the object dead and, half a second later, dead() adds one to the static
 * movel3.deadcount kill tally and slows the death animation.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class movel2 : MonoBehaviour {
 public GameObject target;
 public bool hit;
	public bool shoot;
	public int count;
	public Animator l3;
	public bool isdead;
	public GameObject fail;
	// Use this for initialization
	void Start () {
	Time.timeScale = 1;
	hit = false;
	count = 0;
	isdead = false;
	fail.SetActive(false);
	}
	void Update () {
	 if(hit == false && isdead == false){
	
transform.position = Vector3.MoveTowards(transform.position,target.transform.position,3*Time.deltaTime);
	 }
	 // MoveTowards clamps its last step onto the target, so exact equality is reached, and then
	 // this branch repeats every frame.
	 if(transform.position==target.transform.position)
	 {
		 Time.timeScale = 0;
		 fail.SetActive(true);
	 }
	}
	public void gethit1()
	{
	if (isdead)
		return;
	count++;
	l3.SetBool("walk",false);
		l3.SetBool("hit", true);
		l3.SetBool("run", false);
		l3.SetBool("death", false);
		Invoke("run", 0.5f);
		// A single hit kills; later hits are ignored, so the dead animal stays dead.
		if (count == 1)
		{
		isdead = true;
		 Invoke("dead",0.5f);
		}
	}
	 public void run()
	 {
		l3.SetBool("hit", false);
		l3.SetBool("walk", false);
		l3.SetBool("run", true);
		l3.SetBool("death", false);
	 }
	 public void dead()
	 {
	 movel3.deadcount=movel3.deadcount+1;
		l3.speed = 0.5f;
		l3.SetBool("walk", false);
		l3.SetBool("hit", false);
		l3.SetBool("run", false);
		l3.SetBool("death", true);
	 }
}
