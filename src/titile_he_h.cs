using UnityEngine;

public class titile_he_h : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Waits one second before the ad loading scene.
		Invoke("af_g",1f);
		Cursor.visible = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void af_g(){
		Application.LoadLevel("Loading_ad3");
	}
}
