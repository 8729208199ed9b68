/*
 * Runs a 20-second round. If the timer runs out first, the round succeeds, saves progress and
 * offers the next level; a collider tagged ins touching this object fails it. Update refreshes the
 * kill count from l6movelion.count and the timer text every frame. Both outcomes reset that shared
 * count and pause time. The other public methods handle pause, resume, restart, menu and next.
 */
using UnityEngine;
using UnityEngine.UI;

public class over6 : MonoBehaviour
{
    public GameObject failp;
    public GameObject success;
    public bool f;
    public Text tim;
    public GameObject pausep;
    public GameObject pauseb;
    /// <summary>
    /// f and suc latch the outcome. The trigger sets f and clears suc, which blocks succ, and succ
    /// clears suc so its body runs once.
    /// </summary>
    public bool suc;
    public Text killed;
    public int time;

    void Start()
    {
        Time.timeScale = 1;
        pausep.SetActive(false);
        pauseb.SetActive(true);
        failp.SetActive(false);
        success.SetActive(false);
        f = false;
        suc = true;
        killed.text = "" + l6movelion.count;


    }


    void Update()
    {
        killed.text = "" + l6movelion.count;
        time = 20-(int)Time.timeSinceLevelLoad;
        tim.text = "" + time;
        // Invoke is queued on every frame once time drops below 1, but the suc check inside succ
        // lets only the first call act.
        if (time < 1 && f==false)
        {

            Invoke("succ", 0);
        }

    }
    public void main()
    {
        Application.LoadLevel("Menu");
    }
    public void succ()
    {
        if(f==false && suc == true) {
            Time.timeScale = 0;
        l6movelion.count = 0;
        success.SetActive(true);
        suc = false;
            GameObject.FindGameObjectWithTag("Player").GetComponent<GunHanddle>().NoZoom();
            Camera.main.GetComponent<Service>().CallShowAds();
            // Selection values below 7 step up by one. From 7 upward, only 11 and 19 advance, to
            // 12 and 20, and other values are kept. Example: 5 becomes 6, while 8 stays 8.
            if (PlayerPrefs.GetInt("Selection") >= 7) {
                if (PlayerPrefs.GetInt("Selection") == 11)
                {
                    PlayerPrefs.SetInt("Selection", PlayerPrefs.GetInt("Selection") + 1);
                    print(PlayerPrefs.GetInt("Selection"));
                }
                else if (PlayerPrefs.GetInt("Selection") == 19)
                {
                    PlayerPrefs.SetInt("Selection", PlayerPrefs.GetInt("Selection") + 1);
                    print(PlayerPrefs.GetInt("Selection"));
                }
            }
            else {
                PlayerPrefs.SetInt("Selection", PlayerPrefs.GetInt("Selection") + 1);
            }

        }
    }
    public void OnTriggerEnter(Collider col)
    {
        if (col.transform.tag == "ins")
        {
            // A zero-delay Invoke still runs in a later update, so f and suc are already changed
            // when fail checks them.
            Invoke("fail", 0);
            f = true;
            suc = false;
        }


    }
    public void fail()
    {
        if (f == true && suc==false) {
            Time.timeScale = 0;
            l6movelion.count = 0;
            failp.SetActive(true);
        }

    }
    public void restart()
    {
        Application.LoadLevel("level6gameplay");
    }
    public void next()
    { 
        // A levelsCount of 19 leads to level5gameplay and 11 to level4gameplay; any other count
        // goes to level7gameplay. Each branch adds one to the count first.
        if(admobdemo.levelsCount==19)
        {
            admobdemo.levelsCount = admobdemo.levelsCount +1;
            Application.LoadLevel("level5gameplay");
        }
        else if (admobdemo.levelsCount == 11)
        {
            admobdemo.levelsCount = admobdemo.levelsCount + 1;
            Application.LoadLevel("level4gameplay");
        }
        else
        {
            admobdemo.levelsCount = admobdemo.levelsCount + 1;
            Application.LoadLevel("level7gameplay");
        }
    }
    public void pause()
    {
        pausep.SetActive(true);
        pauseb.SetActive(false);
        Time.timeScale = 0;
    }
    public void resume()
    {
        pausep.SetActive(false);
        pauseb.SetActive(true);
        Time.timeScale = 1;
    }
}
