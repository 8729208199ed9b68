/*
 * Moves a zebra along a fixed route of waypoints against a 30-second countdown. It raises a fail
 * panel when time runs out, when the last waypoint is reached, or after the zebra is hit. Each
 * frame, Update recomputes the countdown, marks every waypoint the zebra stands on, and moves it
 * toward the first waypoint whose flag is still unset, so the flags fill in order. gethit1 and the
 * route end both reach fail through Invoke. fail sets the static d and pauses the game unless
 * afterzebra.s is set. Start has to reset every flag because restart reloads the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class movezebra : MonoBehaviour
{
    /// <summary>
    /// Animator whose run and death bools are switched by gethit1.
    /// </summary>
    public Animator z;

    /// <summary>
    /// Route waypoints in travel order. Update indexes 0 through 17, so the array needs at least 18
    /// entries or it throws.
    /// </summary>
    public GameObject[] target;
    /// <summary>
    /// Shows the remaining whole seconds. It is written only while the zebra is alive and the
    /// countdown is still running.
    /// </summary>
    public Text time;

    /// <summary>
    /// t1 to t18 record that the zebra has stood on target[0] to target[17]. Once set, nothing in
    /// the class clears them except Start.
    /// </summary>
    public bool t1, t2, t3, t4, t5, t6, t7, t8, t9, t10, t11, t12, t13, t14, t15, t16, t17, t18, t19;

    /// <summary>
    /// Seconds left, running from 30 down to zero or below. It is recomputed from the level clock
    /// every frame rather than decremented.
    /// </summary>
    public int timez;
    /// <summary>
    /// Set once the countdown reaches zero. Later frames never clear it, so it blocks movement from
    /// then on.
    /// </summary>
    public bool stop;
    /// <summary>
    /// Fail panel, hidden in Start and shown by fail.
    /// </summary>
    public GameObject failp;
    /// <summary>
    /// Set by gethit1. While it is true, Update skips the timer text and all movement, but the
    /// timeout check before it still runs.
    /// </summary>
    public bool isdead;
    /// <summary>
    /// Public static, so it is readable without an instance and keeps its value across scene loads.
    /// Start clears it and fail sets it.
    /// </summary>
    public static bool d;

    void Start()
    {
        // Static fields survive a scene reload, so a value left true by an earlier attempt has to
        // be cleared here.
        d = false;
        // fail leaves timeScale at 0, and that setting persists across scene loads, so a restarted
        // level would otherwise begin frozen.
        Time.timeScale = 1;
        t1 = false; t2 = false; t3 = false; t4 = false; t5 = false; t6 = false; t7 = false; t8 = false;
        t9 = false; t10 = false; t11 = false; t12 = false; t13 = false; t14 = false; t15 = false; t16 = false; t17 = false; t18 = false; t19 = false;
        // Starting display value; Update overwrites it on the first frame.
        timez = 30;
        stop = false;
        failp.SetActive(false);
        isdead = false;
    }


    // Update is called once per frame
    void Update()
    {
        // Whole seconds since the scene loaded. At 12.7 s it is 30 - 12 = 18. From 30 s it is 0
        // or less, so movement stops and fail fires.
        timez = 30 -(int)Time.timeSinceLevelLoad;
		// This check sits outside the isdead guard, so the timeout still fails the level after the
		// zebra has died.
		if (timez < 1)
		{
			stop = true;
			// This is scheduled again on every frame while timez stays below one.
			Invoke("fail", 0);

		}
        if (!isdead)
        {
            // Once timez reaches 0 or stop is set, the zebra holds still and the text keeps the
            // last value written to it.
            if (timez>0 && !stop)
            {
                time.text = "" + timez;
                // Vector3.MoveTowards returns the target exactly once it is within one step, and
                // Vector3 == tolerates tiny differences, so these comparisons can match. Because
                // these checks run before the movement below, arrival is recorded on the frame
                // after the move that lands.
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
                    // Runs on every frame the zebra stays on the final waypoint, queuing another
                    // fail call each time. The first one fires one second after arrival is
                    // detected.
                    Invoke("fail", 1);

                }



                // At most one of the following blocks matches per frame: block k needs t1 through
                // tk set and every later flag clear. Example: with t1 and t2 true, only the block
                // heading for target[2] runs. With t18 set, none match, so the zebra stops at the
                // last waypoint.
                if (!t1 && !t2 && !t3 && !t4 && !t5 && !t6 && !t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 & !t16 && !t17 && !t18)
                {

                    // Each step turns the zebra to face the waypoint and moves it up to 3 units
                    // per second of scaled time. At 60 fps that is 0.05 units per frame.
                    transform.LookAt(target[0].transform.position);
                    transform.position = Vector3.MoveTowards(transform.position, target[0].transform.position, 3 * Time.deltaTime);



                }
                if (t1 && !t2 && !t3 && !t4 && !t5 && !t6 && !t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 & !t16 && !t17 && !t18)
                {

                    transform.LookAt(target[1].transform.position);
                    transform.position = Vector3.MoveTowards(transform.position, target[1].transform.position, 3 * Time.deltaTime);


                }
                if (t1 && t2 && !t3 && !t4 && !t5 && !t6 && !t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 & !t16 && !t17 && !t18)
                {

                    transform.LookAt(target[2].transform.position);
                    transform.position = Vector3.MoveTowards(transform.position, target[2].transform.position, 3 * Time.deltaTime);


                }
                if (t1 && t2 && t3 && !t4 && !t5 && !t6 && !t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 & !t16 && !t17 && !t18)
                {
                    transform.LookAt(target[3].transform.position);
                    transform.position = Vector3.MoveTowards(transform.position, target[3].transform.position, 3 * Time.deltaTime);


                }
                if (t1 && t2 && t3 && t4 && !t5 && !t6 && !t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 & !t16 && !t17 && !t18)
                {
                    transform.LookAt(target[4].transform.position);
                    transform.position = Vector3.MoveTowards(transform.position, target[4].transform.position, 3 * Time.deltaTime);


                }
                if (t1 && t2 && t3 && t4 && t5 && !t6 && !t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 & !t16 && !t17 && !t18)
                {
                    transform.LookAt(target[5].transform.position);
                    transform.position = Vector3.MoveTowards(transform.position, target[5].transform.position, 3 * Time.deltaTime);

                }
                if (t1 && t2 && t3 && t4 && t5 && t6 && !t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 & !t16 && !t17 && !t18)
                {
                    transform.LookAt(target[6].transform.position);
                    transform.position = Vector3.MoveTowards(transform.position, target[6].transform.position, 3 * Time.deltaTime);
                }
                if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 & !t16 && !t17 && !t18)
                {
                    transform.LookAt(target[7].transform.position);
                    transform.position = Vector3.MoveTowards(transform.position, target[7].transform.position, 3 * Time.deltaTime);
                   

                }
                if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 & !t16 && !t17 && !t18)
                {
                    transform.LookAt(target[8].transform.position);
                    transform.position = Vector3.MoveTowards(transform.position, target[8].transform.position, 3 * Time.deltaTime);
                   

                }
                if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 & !t16 && !t17 && !t18)
                {
                    transform.LookAt(target[9].transform.position);
                    transform.position = Vector3.MoveTowards(transform.position, target[9].transform.position, 3 * Time.deltaTime);
                    

                }
                if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && !t11 && !t12 && !t13 && !t14 && !t15 & !t16 && !t17 && !t18)
                {
                    transform.LookAt(target[10].transform.position);
                    transform.position = Vector3.MoveTowards(transform.position, target[10].transform.position, 3 * Time.deltaTime);
                }
                if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && t11 && !t12 && !t13 && !t14 && !t15 & !t16 && !t17 && !t18)
                {
                    transform.LookAt(target[11].transform.position);
                    transform.position = Vector3.MoveTowards(transform.position, target[11].transform.position, 3 * Time.deltaTime);

                }

                if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && t11 && t12 && !t13 && !t14 && !t15 & !t16 && !t17 && !t18)
                {
                    transform.LookAt(target[12].transform.position);
                    transform.position = Vector3.MoveTowards(transform.position, target[12].transform.position, 3 * Time.deltaTime);
                }
                if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && t11 && t12 && t13 && !t14 && !t15 & !t16 && !t17 && !t18)
                {
                    transform.LookAt(target[13].transform.position);
                    transform.position = Vector3.MoveTowards(transform.position, target[13].transform.position, 3 * Time.deltaTime);


                }
                if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && t11 && t12 && t13 && t14 && !t15 & !t16 && !t17 && !t18)
                {
                    transform.LookAt(target[14].transform.position);
                    transform.position = Vector3.MoveTowards(transform.position, target[14].transform.position, 3 * Time.deltaTime);
                   

                }
                if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && t11 && t12 && t13 && t14 && t15 & !t16 && !t17 && !t18)
                {
                    transform.LookAt(target[15].transform.position);
                    transform.position = Vector3.MoveTowards(transform.position, target[15].transform.position, 3 * Time.deltaTime);


                }
                if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && t11 && t12 && t13 && t14 && t15 & t16 && !t17 && !t18)
                {
                    transform.LookAt(target[16].transform.position);
                    transform.position = Vector3.MoveTowards(transform.position, target[16].transform.position, 3 * Time.deltaTime);
                }
                if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && t11 && t12 && t13 && t14 && t15 & t16 && t17 && !t18)
                {
                    transform.LookAt(target[17].transform.position);
                    // Last leg: reaching target[17] sets t18 above, which ends the route.
                    transform.position = Vector3.MoveTowards(transform.position, target[17].transform.position, 3 * Time.deltaTime);
                }
            }
        }
	}

    /// <summary>
    /// Public hit handler. It freezes movement through isdead, switches the animator from running
    /// to dying, and calls fail one second later in scaled time.
    /// </summary>
    public void gethit1()
    {
        isdead = true;
        z.SetBool("run", false);
        z.SetBool("death", true);
        Invoke("fail", 1);

    }

    /// <summary>
    /// Reached from the timeout, the route end and gethit1, and may run many times. Every call sets
    /// d; when afterzebra.s is true it does nothing else, leaving time running and the panel
    /// hidden.
    /// </summary>
    public void fail()
    {
        d = true;
        if (!afterzebra.s)
        {
            // With timeScale at 0, Time.deltaTime is zero, so movement halts, and delays of
            // pending Invoke calls stop counting down.
            Time.timeScale = 0;
            failp.SetActive(true);
        }
    }

    /// <summary>
    /// Reloads the level scene. Start runs again on fresh instances and the level clock restarts,
    /// which resets the flags, countdown and panel.
    /// </summary>
    public void restart()
    {
        Application.LoadLevel("level7gameplay");
    }



}
