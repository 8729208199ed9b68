/*
 * Finds five direct children by name when the component starts and keeps them in private fields.
 */
using UnityEngine;

public class ShowVideoBtn : MonoBehaviour
{
    private GameObject Btn;
    private GameObject blueWin;
    private GameObject redWin;
    private GameObject greenWin;
    private GameObject yellowWin;
    // Use this for initialization
    void Start()
    {
        // Transform.Find searches immediate children only, and a missing child returns null, so
        // .gameObject then throws and the later lookups are skipped.
        this.Btn = this.gameObject.transform.Find("Button").gameObject;
        this.blueWin = this.gameObject.transform.Find("BlueWin").gameObject;
        this.redWin = this.gameObject.transform.Find("RedWin").gameObject;
        this.greenWin = this.gameObject.transform.Find("GreenWin").gameObject;
        this.yellowWin = this.gameObject.transform.Find("YellowWin").gameObject;
    }
}
