/*
 * Hides its button when GlobalValue.VideoAppear is not 1, or when PlayerPrefs maps the parent's
 * name to that same name. A click stores the parent in MenuController.itemToUnlock and calls
 * Service_party.CallVideo(3).
 */
using UnityEngine;
using UnityEngine.UI;

public class LockButton : MonoBehaviour
{
    public bool isLock;
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(() => UnlockItemForVideo());
    }
    // Update is called once per frame
    void Update()
    {
        if (GlobalValue.VideoAppear == 1)
        {
            if (PlayerPrefs.GetString(transform.parent.gameObject.name) == transform.parent.gameObject.name)
            {
                isLock = true;
            }
            else
            {
                isLock = false;
            }
        }
        else
        {
            // Once the object is inactive, Update no longer runs, so the button stays hidden until
            // something else reactivates it.
            this.gameObject.SetActive(false);
        }

        if (isLock)
        {
            this.gameObject.SetActive(false);
        }
    }
    public void UnlockItemForVideo()
    {
        MenuController.itemToUnlock = transform.parent.gameObject;
        Camera.main.GetComponent<Service_party>().CallVideo(3);
    }
}
