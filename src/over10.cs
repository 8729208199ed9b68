/*
 * Shows the fail panel and freezes time when a collider tagged ins enters this object's trigger.
 * Start undoes both, so a reloaded scene begins running.
 */
using UnityEngine;

public class over10 : MonoBehaviour
{
    public GameObject failp;

    void Start()
    {
        Time.timeScale = 1;
        failp.SetActive(false);
    }


    // Update is called once per frame
    void Update()
    {

    }
    public void OnTriggerEnter(Collider col)
    {
        if (col.transform.tag == "ins")
        {
            Invoke("fail", 0);

        }


    }
    public void fail()
    {
        
        Time.timeScale = 0;
        failp.SetActive(true);

    }
}
