using UnityEngine;

public class afterzebra : MonoBehaviour {
	// While true, movezebra.fail neither freezes time nor shows its panel.
	public static bool s;
}
