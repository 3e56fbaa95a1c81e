using UnityEngine;

/// <summary>
/// Camera hold: while Ca_f is 1 the camera's FollowCamera is switched off, so the view holds still.
/// </summary>
public class c_c : MonoBehaviour {

	public static int Ca_f;

	void Start () {
		Ca_f = 0;
	}

	void Update () {
		if (Ca_f == 1) {
			GetComponent<FollowCamera> ().enabled = false;
		}
	}
}
