using UnityEngine;

/// <summary>
/// The vanishing terrain: it removes itself once kieru_ter_1 is 1 (set when area 2-1 is added).
/// </summary>
public class kieru_ter : MonoBehaviour {

	public static int kieru_ter_1;

	void Update () {
		if (kieru_ter_1 == 1) {
			Destroy (gameObject);
		}
	}
}
