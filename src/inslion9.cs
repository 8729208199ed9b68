/*
 * Runs a 40-second level. A lion spawns here after 1 second and then every 4 seconds, and the
 * label counts down from the time since load. At zero, success is invoked with no delay: it
 * freezes time, shows the success panel, turns off the player's zoom, may raise Selection and
 * requests an ad.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class inslion9 : MonoBehaviour {
	public GameObject lion;
	public GameObject sucs;
	public int tim;
	public Text txt;
	public bool once;
	public GameObject pausep;
	public GameObject pausebtn;



	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		Invoke ("ins", 1);
		tim = 40;

		sucs.SetActive (false);
		once = false;
		pausep.SetActive (false);
		pausebtn.SetActive (true);
	}

	public void pause()
	{
		Time.timeScale = 0;
		pausep.SetActive(true);
		pausebtn.SetActive (false);
	}



	public void resume(){
		Time.timeScale =1;
		pausep.SetActive(false);
		pausebtn.SetActive (true);
	}

	public void next()
	{
		// levelsCount goes up by one in both branches; at 14 next loads level5gameplay, otherwise
		// level10.
		if (admobdemo.levelsCount == 14) {
			admobdemo.levelsCount++;
			SceneManager.LoadScene ("level5gameplay");
		} else {
			admobdemo.levelsCount++;
			SceneManager.LoadScene ("level10");
		}
	
	}
	
	public void main()
	{
		Application.LoadLevel ("Menu");
	}
	
	public void restart()
	{

		// Reloads only when the active scene is level9; in any other scene restart does nothing.
		if (SceneManager .GetActiveScene ().name == "level9") {
			SceneManager.LoadScene ("level9");
		} 
	}
	
	public void ins()
	{
		Instantiate (lion, transform.position, Quaternion.identity);
		Invoke ("ins", 4);
	}

	// Update is called once per frame
	void Update () {
		tim = 40 - (int)Time.timeSinceLevelLoad;
		if (tim > 1) {
			txt.text =tim+"";
		}
		if (!once && tim < 1) {
			once = true;
			Invoke ("success", 0f);
		}
	}

	public void success()
	{
		Time.timeScale = 0;
		sucs.SetActive (true);

		once = true;

		GameObject.FindGameObjectWithTag("Player").GetComponent<GunHanddle>().NoZoom();
		// A Selection under 10 goes up by one. From 10 upward it changes only at exactly 14, which
		// becomes 15.
		if (PlayerPrefs.GetInt ("Selection") >= 10) {
			if (PlayerPrefs.GetInt ("Selection") == 14) {
				PlayerPrefs.SetInt ("Selection", PlayerPrefs.GetInt ("Selection") + 1);
				print (PlayerPrefs.GetInt ("Selection"));
				
			}
		} else {
			PlayerPrefs.SetInt ("Selection", PlayerPrefs.GetInt ("Selection") + 1);
			print (PlayerPrefs.GetInt ("Selection"));
		}
		Camera.main.GetComponent<Service> ().CallShowAds ();
	}
}
