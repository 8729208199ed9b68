using UnityEngine;

public class movelion3 : MonoBehaviour {
	// Level 3's kill total; l3movelion2 and l3movelion3 count into it.
	public static int deadcount;
}
