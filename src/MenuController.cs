using UnityEngine;

public class MenuController : MonoBehaviour {
	// The item a rewarded video is being watched for; LockButton sets it.
	public static GameObject itemToUnlock;
}
