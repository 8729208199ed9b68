/*
 * Keeps a single AdsControl alive across scenes through Instance; showAds hands ad requests to the
 * Service_party component on the main camera.
 */
using UnityEngine;

public class AdsControl : MonoBehaviour
{
    private static AdsControl _instance;

    protected AdsControl()
    {
    }

    public static AdsControl Instance
    {
        get
        {
            return _instance;
        }
    }

    private void Awake()
    {
        // The count includes this object, so a second copy destroys itself.
        if (FindObjectsOfType(typeof(AdsControl)).Length > 1)
        {
            Destroy(gameObject);
            return;
        }
        _instance = this;
        DontDestroyOnLoad(gameObject);
    }



    public void showAds()
    {
        Camera.main.GetComponent<Service_party>().CallShowAds();
    }

    public void ShowBanner()
    {
    }

    public void HideBanner()
    {
    }
}
