/*
 * Runs an 80-second level. Start spawns a lion at this object after 1 second and then every 4
 * seconds. One second after the countdown reaches zero, scuccess freezes time, records 11 under
 * Selection and shows the success panel. pause and resume swap timeScale and the pause button for
 * its panel.
 */
using UnityEngine;
using UnityEngine.UI;
public class inslion11 : MonoBehaviour {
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

		Application.LoadLevel ("scene12");
	}
	
	public void main()
	{
		Application.LoadLevel ("scene4");
	}
	
	public void restart()
	{
		Application.LoadLevel ("level11gameplay");
	}
	
	public void ins()
	{
		Instantiate (lion, transform.position, Quaternion.identity);
		Invoke ("ins", 4);
	}

	// Update is called once per frame
	void Update () {
		// Recomputed from scaled level time, so it holds still while paused; at 45.7 seconds it is
		// 80 - 45 = 35.
		tim = 80-(int)Time.timeSinceLevelLoad;
		if (tim > 1) {
			txt.text = tim+"";
		}
		if (!once && tim < 1) {
			once = true;
			Invoke ("scuccess", 1f);
		}
	}
	public void scuccess()
	{
		Time.timeScale = 0;
		PlayerPrefs.SetInt ("Selection",11);
		sucs.SetActive (true);
		once = true;
	}
}
