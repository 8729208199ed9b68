// Stands in for the ad SDK's Service_party component on the main camera (outside code): records what was asked and shows nothing; a rewarded video never completes.
using UnityEngine;

public class Service_party : MonoBehaviour
{
	public int interstitials;
	public int video;

	public void CallShowAds()
	{
		interstitials++;
	}

	public void CallVideo(int type)
	{
		video = type;
	}
}
