using UnityEngine;

public class ShowVideoBtn : MonoBehaviour
{
    private GameObject Btn;
    private GameObject win1;
    private GameObject win2;
    private GameObject win3;
    private GameObject win4;
    // Use this for initialization
    void Start()
    {
        this.Btn = this.gameObject.transform.Find("Button").gameObject;
        this.win1 = this.gameObject.transform.Find("BlueWin").gameObject;
        this.win2 = this.gameObject.transform.Find("RedWin").gameObject;
        this.win3 = this.gameObject.transform.Find("GreenWin").gameObject;
        this.win4 = this.gameObject.transform.Find("YellowWin").gameObject;
    }
}
