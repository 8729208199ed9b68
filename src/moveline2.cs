/*
 * Moves a lion along an iTween path. Start pauses iTween, lion2itween keeps it off for 5 seconds,
 * and then moveline re-enables it with the run animation. Entering a trigger tagged c2 stops the
 * path and begins attackplayer, which repeats every half second while stepping toward finaltarget.
 * Deadlion adds to the static deadcount, and once it reaches 2, Update calls missionsuccess, which
 * saves progress.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class moveline2 : MonoBehaviour {
public GameObject lion2;
public Animator lion2anim;
public GameObject finaltarget;
public bool stop;
public bool kill;
public bool deadboth;
private int count;
private int attackSteps;
private bool isdead;
public GameObject failp;
public static int deadcount;
	public GameObject success;
	public GameObject player;
	private bool is_suc;
	public Text killed;
	// Use this for initialization
	void Start () {
	Time.timeScale = 1;
	killed.text = deadcount + string.Empty;
	is_suc = false;//一个成功的开始标识
	player.SetActive(true);
	isdead=false;
	attackSteps = 0;
	kill=false;
	Invoke("lion2itween",0.1f);
	lion2anim.speed=1;
	count=0;
	stop = false;
	// The static count is reset only after the killed text was set from it, so that text may show
	// the earlier value until the first Update rewrites it.
	deadcount=0;
	success.SetActive(false);
	failp.SetActive(false);
	
	}
	
	public void lion2itween()
	{
		
		transform.GetComponent<iTween>().enabled = false;
		Invoke("moveline",5);
		
	}
	public void moveline()
	{
		transform.GetComponent<iTween>().enabled = true;
		lion2anim.SetBool("run",true);
		lion2anim.SetBool("idle",false);
		lion2anim.SetBool("attack",false);
		lion2anim.SetBool("death",false);
	}
	
	public void OnTriggerEnter(Collider col)
	{
		if(col.transform.tag=="c2")
		{
		Invoke("moveline22",0);
		}
	}
	
	
	// Update is called once per frame
	void Update () {
	killed.text = deadcount + string.Empty;
	// Two kills win, and is_suc stops missionsuccess from being invoked again on later frames.
	if(deadcount == 2 && is_suc == false)
				  {
				  is_suc = true;
            	  Invoke("missionsuccess",0);
				  is_suc=true;
				  }
	}
	
		public void missionsuccess()//成功面板代码
		{
			 Time.timeScale=0;
		is_suc=true;
		success.SetActive(true);
		player.GetComponent<GunHanddle>().NoZoom();
		// At Selection 3 or more nothing is saved, while a lower value rises by one, so 2 becomes
		// 3.
		if(PlayerPrefs.GetInt("Selection")>=3)//意味着如果第二关通关了以后在玩这关就不需要再解锁下一个关卡。
		{
		}else
		{
			 PlayerPrefs.SetInt("Selection",PlayerPrefs.GetInt("Selection")+1);
                print(PlayerPrefs.GetInt("Selection"));
		}
			
			Camera.main.GetComponent<Service>().CallShowAds();//成功的时候展示完整版广告
		}
	
	
	public void moveline22()
	{
		transform.GetComponent<iTween>().enabled = false;
	transform.LookAt(finaltarget.transform.position);
	lion2anim.SetBool("run",false);
	lion2anim.SetBool("idle",false);
	lion2anim.SetBool("attack",true);
	lion2anim.SetBool("death",false);
	lion2anim.speed=0.2f;
	Invoke("attackplayer",0);
	}
	public void fail()
	{
		Time.timeScale=0;
		failp.SetActive(true);
	}
	public void attackplayer()
	{
		// Two attack steps raise the fail panel, unless the lion died or the level was won.
		if(attackSteps == 2&&isdead == false&&is_suc == false)
		{
		
		Invoke("fail",0);
		}
		// Each pass, while neither kill nor stop is set, moves the lion 25 times deltaTime toward
		// finaltarget and schedules itself again in 0.5 seconds. After the fifth pass count
		// exceeds 4, and stop ends the loop.
		if(kill==false&&stop==false)
		{
		
		count++;
		transform.LookAt(finaltarget.transform.position);
		transform.position=Vector3.MoveTowards(transform.position,finaltarget.transform.position,25*Time.deltaTime);
		attackSteps++;
		Invoke("attackplayer",0.5f);
		if(count>4)
		{
		lion2anim.speed=0.5f;
		stop=true;
		}
		}
		if(stop == true)
		{
		transform.GetComponent<level2lion1controller>().missionfailpanel();
		}
	}
	
	public void Deadlion()
	{
	// Setting kill and stop ends the attackplayer movement loop at its next call.
	transform.GetComponent<iTween>().enabled = false;
	deadcount++;
	kill=true;
	stop = true;
	lion2anim.SetBool("death",true);
	lion2anim.SetBool("run",false);
	lion2anim.SetBool("idle",false);
	lion2anim.SetBool("attack",false);
	isdead = true;
	}
    public void next()
	{
		
		if(admobdemo.levelsCount == 2)
		{
			SceneManager.LoadScene("level3gameplay");
		}else
		{
			SceneManager.LoadScene("level3gameplay");
		}
		admobdemo.levelsCount++;
	}
}
