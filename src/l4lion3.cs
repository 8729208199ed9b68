/*
 * Steers a lion through eight waypoints in order and runs the level's pause, success and kill
 * display. Each frame, arriving on a waypoint sets its flag, and the first unset flag picks the
 * next waypoint to walk to at 3 units per second. Reaching the eighth waypoint clears the earlier
 * flags, so the route starts over. The static deadcount, raised by dead here and by l4lion4, is
 * shown in killed, and two kills trigger Missionsuccess once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class l4lion3 : MonoBehaviour {
	public bool t1;
	public bool t2;
	public bool t3;
	public bool t4;
	public bool t5;
	public bool t6;
	public bool t7;
	public bool t8;
	public bool isdead;
	/// <summary>
	/// Needs at least eight entries; index 0 is visited first and index 7 last.
	/// </summary>
	public GameObject[] target;
	public Animator l;
	/// <summary>
	/// Shared by every lion in the scene. Other scripts add to it directly, and each Start that
	/// runs here sets it back to 0.
	/// </summary>
	public static int deadcount;
	public GameObject success;
	public GameObject pause;
	public GameObject pausepanel;
	public Text killed;
	/// <summary>
	/// Lets the kill check in Update fire Missionsuccess only once.
	/// </summary>
	private bool is_suc;
	// Use this for initialization
	void Start () {
		Time.timeScale = 1;

		is_suc = false;
		t8 = false;
		t1 = false;
		t2 = false;
		t3 = false;
		t4 = false;
		t5 = false;
		t6 = false;
		t7 = false;
		isdead = false;
		deadcount = 0;
		success.SetActive (false);
		pause.SetActive (true);
		pausepanel.SetActive (false);
		killed.text = deadcount+"";
	}

	public void pauseon()
	{
		Time.timeScale = 0;
		pause.SetActive (false);
		pausepanel.SetActive (true);
	}

	public void restart()
	{
		// Reloads only from level4gameplay; in any other scene restart does nothing.
		if (SceneManager .GetActiveScene ().name == "level4gameplay") {
			SceneManager.LoadScene ("level4gameplay");
		}
	}

	public void resume()
	{
		Time.timeScale = 1;
		pause.SetActive (true);
		pausepanel.SetActive (false);
	}
	public void Missionsuccess()
	{
		is_suc = true;
		Time.timeScale = 0;
		success.SetActive (true);
		GameObject.FindGameObjectWithTag("Player").GetComponent<GunHanddle>().NoZoom();

		// A Selection below 5 goes up by one. From 5 upward only 12 changes, becoming 13; for
		// example, 7 stays 7.
		if (PlayerPrefs.GetInt ("Selection") >= 5) {
			if (PlayerPrefs.GetInt ("Selection") == 12) {
				PlayerPrefs.SetInt ("Selection", PlayerPrefs.GetInt ("Selection") + 1); 
				print (PlayerPrefs.GetInt ("Selection"));
				
			}
		} else {
			PlayerPrefs.SetInt ("Selection", PlayerPrefs.GetInt ("Selection") + 1);
			print (PlayerPrefs.GetInt ("Selection"));
		}
		pause.SetActive (false);
		Camera.main.GetComponent<Service> ().CallShowAds ();
	}

	public void mian()
	{
		Application.LoadLevel ("Menu");
	}
	// Update is called once per frame
	void Update () {

		killed.text = deadcount+"";
		// The flag is set before the zero-delay Invoke, so later frames cannot queue a second call
		// while the first is still pending.
		if (deadcount >= 2 && !is_suc) {
			is_suc = true;
			Invoke ("Missionsuccess", 0f);
			is_suc = true;
		

				}
		if (!isdead) {
						if (transform.position == target [0].transform.position) {
								t1 = true;
						}
						if (transform.position == target [1].transform.position) {
								t2 = true;
						}
						if (transform.position == target [2].transform.position) {
								t3 = true;
						}
						if (transform.position == target [3].transform.position) {
								t4 = true;
						}
						if (transform.position == target [4].transform.position) {
								t5 = true;
						}
						if (transform.position == target [5].transform.position) {
								t6 = true;
						}
						if (transform.position == target [6].transform.position) {
								t7 = true;
								t8 = false;
						}
						// Tested after the other waypoints, so on arrival at the last one the
						// cleared t1 sends the lion back toward target 0 in this same frame's
						// moves.
						if (transform.position == target [7].transform.position) {

								t8 = true;
								t1 = false;		
								t2 = false;
								t3 = false;
								t4 = false;	
								t5 = false;
								t6 = false;	
								t7 = false;
						}
	
						// Each leg needs every earlier flag set and its own flag clear, so at most
						// one MoveTowards runs per frame. With only t1 and t2 set, for example,
						// the lion heads for target 2.
						if (!t1) {
								transform.LookAt (target [0].transform.position);
								transform.position = Vector3.MoveTowards (transform.position, target [0].transform.position, 3 * Time.deltaTime);
						}
						if (!t2 && t1) {
								transform.LookAt (target [1].transform.position);
								transform.position = Vector3.MoveTowards (transform.position, target [1].transform.position, 3 * Time.deltaTime);
						}
						if (!t3 && t1 && t2) {
								transform.LookAt (target [2].transform.position);
								transform.position = Vector3.MoveTowards (transform.position, target [2].transform.position, 3 * Time.deltaTime);
						}
						if (!t4 && t1 && t2 && t3) {
								transform.LookAt (target [3].transform.position);
								transform.position = Vector3.MoveTowards (transform.position, target [3].transform.position, 3 * Time.deltaTime);
						}	
						if (!t5 && t1 && t2 && t3 && t4) {
								transform.LookAt (target [4].transform.position);
								transform.position = Vector3.MoveTowards (transform.position, target [4].transform.position, 3 * Time.deltaTime);
						}
						if (!t6 && t1 && t2 && t3 && t4 && t5) {
								transform.LookAt (target [5].transform.position);
								transform.position = Vector3.MoveTowards (transform.position, target [5].transform.position, 3 * Time.deltaTime);
						}
						if (!t7 && t5 && t6 && t1 && t2 && t3 && t4) {
								transform.LookAt (target [6].transform.position);
								transform.position = Vector3.MoveTowards (transform.position, target [6].transform.position, 3 * Time.deltaTime);
						}
						if (!t8 && t7 && t5 && t6 && t1 && t2 && t3 && t4) {
								transform.LookAt (target [7].transform.position);
								transform.position = Vector3.MoveTowards (transform.position, target [7].transform.position, 3 * Time.deltaTime);
						}
				}
	}




	/// <summary>
	/// Counts immediately, once per lion: a second call on the same lion counts nothing.
	/// </summary>
	public void dead()
	{
		if (isdead)
			return;
		deadcount++;
		isdead = true;
		l.SetBool ("walk", false);
		l.SetBool ("hit", false);
		l.SetBool ("run", false);
		l.SetBool ("death", true);
	}

	public void next()
	{
		// levelsCount goes up by one in both branches; at 12 next loads level7gameplay, otherwise
		// level5gameplay.
		if (admobdemo.levelsCount == 12) {
			admobdemo.levelsCount++;
			SceneManager.LoadScene ("level7gameplay");

		} else {
			admobdemo.levelsCount++;
			SceneManager.LoadScene ("level5gameplay");
		}
	
	}

}
