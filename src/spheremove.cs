using UnityEngine;

public class spheremove : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // About 5 degrees per second around y. Scaling by deltaTime keeps this independent of
        // frame rate.
        transform.Rotate(0, 5 * Time.deltaTime, 0);
    }
}
