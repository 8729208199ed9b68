/*
 * Runs a level's countdown, pause menu and lion spawner. Start spawns a lion after 1 second and
 * then every 4 seconds. Update counts down from 80 seconds since the level loaded, and when the
 * count reaches zero scuccess freezes time, stores 12 under Selection and shows the success panel.
 */
using UnityEngine;
using UnityEngine.UI;
public class inlion12 : MonoBehaviour {
	public GameObject pausep;
	public GameObject pauseb;
	public GameObject lion;
	public GameObject sucs;
	public int tim;
	public Text txt;
	public bool once;
	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		pauseb.SetActive (true);
		pausep.SetActive (false);
		Invoke ("ins", 1);
		tim = 80;
		sucs.SetActive (false);
		once = false;
	}

	public void pause()
	{
		Time.timeScale = 0;
		pausep.SetActive(true);
		pauseb.SetActive (false);
	}



	public void resume(){
		Time.timeScale =1;
		pausep.SetActive(false);
		pauseb.SetActive (true);
	}

	public void next()
	{

		        Application.LoadLevel ("Menu");
	}

	public void main()
	{
		Application.LoadLevel ("Menu");
	}

	public void restart()
	{
		Application.LoadLevel ("level12gameplay");
	}

	public void ins()
	{
		Instantiate (lion, transform.position, Quaternion.identity);
		Invoke ("ins", 4);
	}

	// Update is called once per frame
	void Update () {
		// Derived from scaled level time rather than decremented, so the count halts while
		// timeScale is 0; at 79.4 seconds it is 80 - 79 = 1.
		tim = 80 - (int)Time.timeSinceLevelLoad;
		// The label stops updating at 2, so 1 and 0 are never shown.
		if (tim > 1) {
			txt.text = tim + "";
		}
		// Set before invoking so scuccess is queued only once.
		if (!once && tim < 1) {
			once = true;
			Invoke ("scuccess", 1f);
		}
	}
	public void scuccess()
	{
		Time.timeScale = 0;
		PlayerPrefs.SetInt ("Selection",12);
		sucs.SetActive (true);
		once = true;
	}
}
