using UnityEngine;

public class admobdemo : MonoBehaviour {
	// Stage counter that every next() reads and moves on.
	public static int levelsCount;
}
