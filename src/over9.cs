using UnityEngine;

public class over9 : MonoBehaviour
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
