/*
 * Walks a pig back and forth between two targets at 2 units per second until death is called.
 * While targ2 is false it heads to target2. Arriving sets targ2 and clears targ1, so it turns
 * toward target1, and arriving there flips both flags back. Distances are measured before each
 * move, so arrival registers one frame after MoveTowards lands exactly on the point.
 */
using UnityEngine;

public class pigmove : MonoBehaviour {
    public GameObject target1,target2;
    public bool targ2,targ1;
    public Animator pig;
    public float dis2,dis1;
    public bool dead;

    // Use this for initialization
    void Start () {
        targ1 = false;
        targ2 = false;
        dead = false;
    }

    // Update is called once per frame
    void Update () {
       
        if (!dead)
        {
            
            dis2 = (transform.position - target2.transform.position).magnitude;

            dis1 = (transform.position - target1.transform.position).magnitude;
            if (!targ2)
            {

                transform.LookAt(target2.transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target2.transform.position, 2 * Time.deltaTime);
                if (dis2 == 0)
                {
                    targ2 = true;
                    targ1 = false;

                }

            }
            else if (!targ1)
            {
                transform.LookAt(target1.transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target1.transform.position, 2 * Time.deltaTime);
                if (dis1 == 0)
                {
                    targ1 = true;
                    targ2 = false;

                }

            }
        }
    }

    public void death()
    {
        dead = true;
        pig.SetBool("idle", false);
        pig.SetBool("death", true);

    }

}
