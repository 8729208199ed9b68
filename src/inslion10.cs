/*
 * Runs a 60-second survival level. Lions spawn here after 1 second and then every 4 seconds, and
 * the label counts down from the time since load. One second after the count reaches zero, success
 * freezes time, shows the success panel, may raise the saved Selection and requests an ad.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class inslion10 : MonoBehaviour {
	public GameObject pausep;
	public GameObject pauseb;
	public GameObject lion;
	public GameObject succes;
	public int tim;
	public Text txt;
	public bool once;
	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		pauseb.SetActive (true);
		pausep.SetActive (false);
		Invoke ("ins", 1);
		tim = 60;
		succes.SetActive (false);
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
		// Picks the next scene from the shared levelsCount: at 10 or 18 it loads level6gameplay
		// and adds one, and any other value does nothing.
		if (admobdemo.levelsCount == 10) {
			SceneManager.LoadScene ("level6gameplay");
			admobdemo.levelsCount++;

		} else if (admobdemo.levelsCount == 18) {
			admobdemo.levelsCount++;
			SceneManager.LoadScene ("level6gameplay");
		}
	
	}

	public void main()
	{
		Application.LoadLevel ("Menu");
	}


	
	public void restart()
	{
		if (SceneManager.GetActiveScene ().name == "level10") {
			SceneManager.LoadScene ("level10");
		} else {

			SceneManager.LoadScene ("level18");
		}
	}
	
	public void ins()
	{
		Instantiate (lion, transform.position, Quaternion.identity);
		Invoke ("ins", 4);
	}

	// Update is called once per frame
	void Update () {
		tim = 60 - (int)Time.timeSinceLevelLoad;
		if (tim > 1) {
			txt.text =tim+"";
		}
		if (!once && tim < 1) {
			once = true;
			Invoke ("success", 1f);
		}
	}
	public void success()
	{
		Time.timeScale = 0;
		succes.SetActive (true);
		once = true;
		GameObject.FindGameObjectWithTag ("Player").GetComponent<GunHanddle> ().NoZoom ();

		// A Selection below 11 always goes up by one. From 11 upward it changes only at exactly
		// 18, so 18 becomes 19 while 11 stays 11.
		if (PlayerPrefs.GetInt ("Selection") >= 11) {
			if (PlayerPrefs.GetInt ("Selection") == 18) {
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
