using UnityEngine;

public class liontowardzebra : MonoBehaviour {
	// While true, z8move.fail neither freezes time nor shows its panel.
	public static bool s;
}
