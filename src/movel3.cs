/*
 * Does the same approach-and-hit movement as movel2 and also keeps level state. Update copies the
 * static deadcount, which movel2 also raises, into the killed text. The first outcome is final:
 * success when the count reaches 3, or failure when this object reaches target. Success saves
 * "Selection" progress and shows an ad, while pause, resume, restart and next handle timeScale,
 * panels and scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class movel3 : MonoBehaviour {
 public GameObject target;
 public bool hit;
	public bool shoot;
	public int count;
	public Animator l3;
	public bool isdead;
	public GameObject fail;
	public GameObject success;
	public static int deadcount;
	public bool isfail;
	public bool issuc;
	public GameObject pausebtn;
	public GameObject pausep;
	public Text killed;
	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		hit = false;
		count = 0;
		isdead = false;
		isfail = false;
		issuc = false;
		// deadcount is static, so it outlives scene loads and would carry earlier kills over
		// unless reset here.
		deadcount = 0;
		success.SetActive(false);
		fail.SetActive(false);
		pausebtn.SetActive(true);
		pausep.SetActive(false);
		killed.text = deadcount + string.Empty;
	}

	public void pause()
	{
		Time.timeScale = 0f;
		pausebtn.SetActive(false);
		pausep.SetActive(true);
	}
	
	public void resume()
	{
		Time.timeScale = 1;
		pausebtn.SetActive(true);
		pausep.SetActive(false);
	}
	public void restart()
	{
		if (SceneManager.GetActiveScene().name == "level5gameplay")
		{
			SceneManager.LoadScene("level5gameplay");
		}
		else 
		{
			SceneManager.LoadScene("level15");
		}
		
	}
	
	
	public void main()
	{
		Application.LoadLevel ("Menu");
	}
	void Update () {
	 if(hit == false && isdead == false){
	
transform.position = Vector3.MoveTowards(transform.position,target.transform.position,3*Time.deltaTime);
	 }
	 if(transform.position==target.transform.position && isfail==false && issuc==false)
	 {
		 isfail=true;
		 Time.timeScale = 0;
		 fail.SetActive(true);
	 }
	  killed.text = deadcount + string.Empty;
	   // Three kills win, and issuc is set before Success runs, so neither this branch nor the
	   // fail check above fires again.
	   if(deadcount==3 && isfail==false && issuc == false )
	   {
		   issuc=true;
		   Time.timeScale=0;
		   Success();
	   }
	}
	
	public void Success()
	{
		Time.timeScale=0;
		issuc=true;
		success.SetActive(true);
		GameObject.FindGameObjectWithTag("Player").GetComponent<GunHanddle>().NoZoom();
		// Below 6, every win raises Selection by one, so 4 becomes 5. At 6 or more, only exactly
		// 15 is raised to 16, 20 is printed, and other values are left unchanged.
		if(PlayerPrefs.GetInt("Selection")>=6)
		{
          if(PlayerPrefs.GetInt("Selection") == 15)
		  {
			  PlayerPrefs.SetInt("Selection",PlayerPrefs.GetInt("Selection")+1);
                print(PlayerPrefs.GetInt("Selection"));
		  }else if(PlayerPrefs.GetInt("Selection") == 20)
          print(PlayerPrefs.GetInt("Selection") + " 通关");
        }
		else
		{
			 PlayerPrefs.SetInt("Selection",PlayerPrefs.GetInt("Selection")+1);
                print(PlayerPrefs.GetInt("Selection"));
		}
			
			Camera.main.GetComponent<Service>().CallShowAds();//展示完整版广告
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
	 deadcount=deadcount+1;
		l3.speed = 0.5f;
		l3.SetBool("walk", false);
		l3.SetBool("hit", false);
		l3.SetBool("run", false);
		l3.SetBool("death", true);
	 }
	 public void next()
	 {
		 // A levelsCount of 20 returns to the menu. At 15 it becomes 16 and loads level8gameplay,
		 // and any other value rises by one and loads level6gameplay.
		 if(admobdemo.levelsCount == 20)
		 {
			 SceneManager.LoadScene("Menu");
		 }
		 else if(admobdemo.levelsCount == 15)
		 {
			 admobdemo.levelsCount++;
			 SceneManager.LoadScene("level8gameplay");
		 }
		 else
		 {
			 admobdemo.levelsCount++;
		 SceneManager.LoadScene("level6gameplay");
		 }
	 }
}
