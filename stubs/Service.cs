// Stands in for the ad SDK's Service component on the main camera (outside code): counts the interstitials asked for and shows none.
using UnityEngine;

public class Service : MonoBehaviour
{
	public int interstitials;

	public void CallShowAds()
	{
		interstitials++;
	}
}
