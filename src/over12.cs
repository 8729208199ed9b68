/*
 * Hides the fail panel at Start and shows it once a collider tagged ins enters the trigger.
 * timeScale is not changed.
 */
using UnityEngine;

public class over12 : MonoBehaviour
{
    public GameObject failp;

    void Start()
    {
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
       
        failp.SetActive(true);

    }
}
