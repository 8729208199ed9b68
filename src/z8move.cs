/*
 * Drives a character along a fixed chain of waypoints against a 30-second countdown, and handles
 * the level's pause, fail and scene-change buttons. Each frame, Update works out the seconds left
 * from the scene's running time, marks every waypoint the transform now sits on, and steps toward
 * the first unmarked one. Running out of time or a call to gethit1 ends movement and leads to
 * fail. fail sets the static flag f and, unless liontowardzebra.s is set, freezes time and shows
 * the fail panel. Start must reset the static and global state, because both outlive a scene
 * reload.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class z8move : MonoBehaviour
{
    /// <summary>
    /// Animator whose bools "run" and "death" gethit1 switches to play the death animation.
    /// </summary>
    public Animator z;
    /// <summary>
    /// Waypoints in visiting order; Update indexes 0 to 17 directly, so the array needs at least 18
    /// entries.
    /// </summary>
    public GameObject[] target;
    public Text time;
    /// <summary>
    /// Flags t1 to t18 turn true once the transform has stood on target[0] to target[17]
    /// respectively.
    /// </summary>
    public bool t1, t2, t3, t4, t5, t6, t7, t8, t9, t10, t11, t12, t13, t14, t15, t16, t17, t18, t19;
    /// <summary>
    /// Seconds left, recomputed every frame from Time.timeSinceLevelLoad.
    /// </summary>
    public int timez;
    /// <summary>
    /// Set once time runs out; only Start clears it, so the move block stays off for the rest of
    /// the scene.
    /// </summary>
    public bool stop;
    public GameObject failp;
    /// <summary>
    /// Static so other scripts can see that fail has run; being static, it keeps its value across
    /// scene loads.
    /// </summary>
    public static bool f;
    /// <summary>
    /// Set by gethit1 to halt movement and the timer display.
    /// </summary>
    public bool isdead;
    public GameObject pauseb, pausep;
    
    void Start()
    {
        pauseb.SetActive(true);
        pausep.SetActive(false);
        // Time.timeScale is global and survives scene loads, so a reload after pause or fail would
        // otherwise start frozen.
        Time.timeScale = 1;
        // Static field, so a value left by a previous run of the scene must be cleared.
        f = false;
        // All waypoint flags start false, so the first frame heads for target[0].
        t1 = t2 = t3 = t4 = t5 = t6 = t7 = t8 = t9 = t10 = t11 = t12 = t13 = t14 = t15 = t16 = t17 = t18= t19 = false;
        timez = 30;
        stop = false;
        failp.SetActive(false);
        isdead = false;
    }

    public void pause()
    {
        // A zero timeScale makes Time.deltaTime zero and stops scaled time, so movement and the
        // countdown freeze while Update keeps running.
        Time.timeScale = 0;
        pauseb.SetActive(false);
        pausep.SetActive(true);
    }

    public void resume()
    {
        // Undoes pause by restoring normal speed and swapping the panel back for the pause button.
        Time.timeScale = 1;
        pauseb.SetActive(true);
        pausep.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {
        // The cast truncates, so at 12.7 s timez is 30 - 12 = 18, and the shown number drops once
        // per whole second.
        timez = 30 - (int)Time.timeSinceLevelLoad;
        // From 30 s timez is 0 or less: time is up, and the block below stops movement and text
        // updates.
        if (timez < 1)
        {
            stop = true;
            Invoke("fail", 0);
        }
        // Movement and the on-screen countdown run only while alive, before time is up, and while
        // not stopped.
        if (isdead == false && timez > 0 && stop == false)
        {
            // Concatenating an empty string turns the int into text, e.g. 18 becomes "18".
            time.text = timez + "";
            // Unity's Vector3 == tests approximate equality; MoveTowards lands exactly on the
            // target once within one step, so arrival is caught here on the following frame.
            if (transform.position == target[0].transform.position)
            {
                t1 = true;
            }
            if (transform.position == target[1].transform.position)
            {
                t2 = true;
            }
            if (transform.position == target[2].transform.position)
            {
                t3 = true;
            }
            if (transform.position == target[3].transform.position)
            {
                t4 = true;
            }
            if (transform.position == target[4].transform.position)
            {
                t5 = true;
            }
            if (transform.position == target[5].transform.position)
            {
                t6 = true;
            }
            if (transform.position == target[6].transform.position)
            {
                t7 = true;
            }
            if (transform.position == target[7].transform.position)
            {
                t8 = true;
            }
            if (transform.position == target[8].transform.position)
            {
                t9 = true;
            }
            if (transform.position == target[9].transform.position)
            {
                t10 = true;
            }
            if (transform.position == target[10].transform.position)
            {
                t11 = true;
            }
            if (transform.position == target[11].transform.position)
            {
                t12 = true;
            }
            if (transform.position == target[12].transform.position)
            {
                t13 = true;
            }
            if (transform.position == target[13].transform.position)
            {
                t14 = true;
            }
            if (transform.position == target[14].transform.position)
            {
                t15 = true;
            }
            if (transform.position == target[15].transform.position)
            {
                t16 = true;
            }
            if (transform.position == target[16].transform.position)
            {
                t17 = true;
            }
            if (transform.position == target[17].transform.position)
            {
                t18 = true;
            }
            // The branches below pick the next target from the run of true flags: with t1 to tk
            // true and the rest false, the mover heads for target[k]. Example: on the frame it
            // lands on target[2], t3 turns true at the next frame's check, and that same frame
            // turns toward target[3]. Targets must be reached in index order, since a flag set out
            // of sequence leaves no branch matching.
            if (t1 == false && t2 == false && t3 == false && t4 == false && t5 == false && t6 == false && t7 == false && t8 == false && t9 == false && t10 == false && t11 == false && t12 == false && t13 == false && t14 == false && t15 == false && t16 == false && t17 == false && t18 == false)
            {
                // LookAt turns the transform's forward axis toward the target before the step.
                transform.LookAt(target[0].transform.position);
                // Moves 3 units per second of scaled time, never past the target, so at 60 fps
                // each frame covers 0.05 units.
                transform.position = Vector3.MoveTowards(transform.position, target[0].transform.position, 3f * Time.deltaTime);
            }
            if (t1 == true && t2 == false && t3 == false && t4 == false && t5 == false && t6 == false && t7 == false && t8 == false && t9 == false && t10 == false && t11 == false && t12 == false && t13 == false && t14 == false && t15 == false && t16 == false && t17 == false && t18 == false)
            {
                transform.LookAt(target[1].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[1].transform.position, 3f * Time.deltaTime);
            }
            if (t1 == true && t2 == true && t3 == false && t4 == false && t5 == false && t6 == false && t7 == false && t8 == false && t9 == false && t10 == false && t11 == false && t12 == false && t13 == false && t14 == false && t15 == false && t16 == false && t17 == false && t18 == false)
            {
                transform.LookAt(target[2].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[2].transform.position, 3f * Time.deltaTime);
            }
            if (t1 == true && t2 == true && t3 == true && t4 == false && t5 == false && t6 == false && t7 == false && t8 == false && t9 == false && t10 == false && t11 == false && t12 == false && t13 == false && t14 == false && t15 == false && t16 == false && t17 == false && t18 == false)
            {
                transform.LookAt(target[3].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[3].transform.position, 3f * Time.deltaTime);
            }
            if (t1 == true && t2 == true && t3 == true && t4 == true && t5 == false && t6 == false && t7 == false && t8 == false && t9 == false && t10 == false && t11 == false && t12 == false && t13 == false && t14 == false && t15 == false && t16 == false && t17 == false && t18 == false)
            {
                transform.LookAt(target[4].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[4].transform.position, 3f * Time.deltaTime);
            }
            if (t1 == true && t2 == true && t3 == true && t4 == true && t5 == true && t6 == false && t7 == false && t8 == false && t9 == false && t10 == false && t11 == false && t12 == false && t13 == false && t14 == false && t15 == false && t16 == false && t17 == false && t18 == false)
            {
                transform.LookAt(target[5].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[5].transform.position, 3f * Time.deltaTime);
            }
            if (t1 == true && t2 == true && t3 == true && t4 == true && t5 == true && t6 == true && t7 == false && t8 == false && t9 == false && t10 == false && t11 == false && t12 == false && t13 == false && t14 == false && t15 == false && t16 == false && t17 == false && t18 == false)
            {
                transform.LookAt(target[6].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[6].transform.position, 3f * Time.deltaTime);
            }
            if (t1 == true && t2 == true && t3 == true && t4 == true && t5 == true && t6 == true && t7 == true && t8 == false && t9 == false && t10 == false && t11 == false && t12 == false && t13 == false && t14 == false && t15 == false && t16 == false && t17 == false && t18 == false)
            {
                transform.LookAt(target[7].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[7].transform.position, 3f * Time.deltaTime);
            }
            if (t1 == true && t2 == true && t3 == true && t4 == true && t5 == true && t6 == true && t7 == true && t8 == true && t9 == false && t10 == false && t11 == false && t12 == false && t13 == false && t14 == false && t15 == false && t16 == false && t17 == false && t18 == false)
            {
                transform.LookAt(target[8].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[8].transform.position, 3f * Time.deltaTime);
            }
            if (t1 == true && t2 == true && t3 == true && t4 == true && t5 == true && t6 == true && t7 == true && t8 == true && t9 == true && t10 == false && t11 == false && t12 == false && t13 == false && t14 == false && t15 == false && t16 == false && t17 == false && t18 == false)
            {
                transform.LookAt(target[9].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[9].transform.position, 3f * Time.deltaTime);
            }
            if (t1 == true && t2 == true && t3 == true && t4 == true && t5 == true && t6 == true && t7 == true && t8 == true && t9 == true && t10 == true && t11 == false && t12 == false && t13 == false && t14 == false && t15 == false && t16 == false && t17 == false && t18 == false)
            {
                transform.LookAt(target[10].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[10].transform.position, 3f * Time.deltaTime);
            }
            if (t1 == true && t2 == true && t3 == true && t4 == true && t5 == true && t6 == true && t7 == true && t8 == true && t9 == true && t10 == true && t11 == true && t12 == false && t13 == false && t14 == false && t15 == false && t16 == false && t17 == false && t18 == false)
            {
                transform.LookAt(target[11].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[11].transform.position, 3f * Time.deltaTime);
            }
            if (t1 == true && t2 == true && t3 == true && t4 == true && t5 == true && t6 == true && t7 == true && t8 == true && t9 == true && t10 == true && t11 == true && t12 == true && t13 == false && t14 == false && t15 == false && t16 == false && t17 == false && t18 == false)
            {
                transform.LookAt(target[12].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[12].transform.position, 3f * Time.deltaTime);
            }
            if (t1 == true && t2 == true && t3 == true && t4 == true && t5 == true && t6 == true && t7 == true && t8 == true && t9 == true && t10 == true && t11 == true && t12 == true && t13 == true && t14 == false && t15 == false && t16 == false && t17 == false && t18 == false)
            {
                transform.LookAt(target[13].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[13].transform.position, 3f * Time.deltaTime);
            }
            if (t1 == true && t2 == true && t3 == true && t4 == true && t5 == true && t6 == true && t7 == true && t8 == true && t9 == true && t10 == true && t11 == true && t12 == true && t13 == true && t14 == true && t15 == false && t16 == false && t17 == false && t18 == false)
            {
                transform.LookAt(target[14].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[14].transform.position, 3f * Time.deltaTime);
            }
            if (t1 == true && t2 == true && t3 == true && t4 == true && t5 == true && t6 == true && t7 == true && t8 == true && t9 == true && t10 == true && t11 == true && t12 == true && t13 == true && t14 == true && t15 == true && t16 == false && t17 == false && t18 == false)
            {
                transform.LookAt(target[15].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[15].transform.position, 3f * Time.deltaTime);
            }
            if (t1 == true && t2 == true && t3 == true && t4 == true && t5 == true && t6 == true && t7 == true && t8 == true && t9 == true && t10 == true && t11 == true && t12 == true && t13 == true && t14 == true && t15 == true && t16 == true && t17 == false && t18 == false)
            {
                transform.LookAt(target[16].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[16].transform.position, 3f * Time.deltaTime);
            }
            // Once t18 is also true, no branch matches, so the mover stays at target[17] until the
            // timer ends.
            if (t1 == true && t2 == true && t3 == true && t4 == true && t5 == true && t6 == true && t7 == true && t8 == true && t9 == true && t10 == true && t11 == true && t12 == true && t13 == true && t14 == true && t15 == true && t16 == true && t17 == true && t18 == false)
            {
                transform.LookAt(target[17].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[17].transform.position, 3f * Time.deltaTime);
            }
        }
    }
    /// <summary>
    /// Stops Update's movement at once, switches the animator from running to dying, and has fail
    /// run one second of scaled time later.
    /// </summary>
    public void gethit1()
    {
        isdead = true;
        z.SetBool("run", false);
        z.SetBool("death", true);
        Invoke("fail", 1);
    }

    /// <summary>
    /// Reached from the timer or from gethit1. It always sets f, but pauses the game and shows
    /// failp only while liontowardzebra.s is false.
    /// </summary>
    public void fail()
    {
        f = true;
        if (liontowardzebra.s == false)
        {
            // A zero timeScale freezes movement and the countdown behind the panel.
            Time.timeScale = 0;
            failp.SetActive(true);
        }
    }

    /// <summary>
    /// Loads level9 when the active scene is named level8gameplay, and level16 from any other scene
    /// in which this component runs.
    /// </summary>
    public void restart()
    {
        if (SceneManager.GetActiveScene().name == "level8gameplay")
        {
            SceneManager.LoadScene("level9");
        }
        else
        {
            SceneManager.LoadScene("level16");
        }
    }
    /// <summary>
    /// Loads the scene named Main without resetting Time.timeScale, so after fail or pause that
    /// scene starts with the value left here.
    /// </summary>
    public void mainon()
    {
        Application.LoadLevel ("Main");
    }
}
