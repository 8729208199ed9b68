// Stands in for the sniper rig's GunHanddle on the "Player" object (outside code): only the scope zoom that the levels drop.
using UnityEngine;

public class GunHanddle : MonoBehaviour
{
	public bool zoom;

	public void NoZoom()
	{
		zoom = false;
	}
}
