using UnityEngine;

public class loading_h : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Loading straight from Start makes this scene only a pass-through into stage 1-1.
		Application.LoadLevel("1-1");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
