using UnityEngine;

public class title_h : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Cursor.visible = false;

	}
	
	// Update is called once per frame
	void Update () {

		// Return goes to the normal loading scene, while a mouse click goes to the ad loading
		// scene.
		if(Input.GetKeyDown(KeyCode.Return))
		{
			Application.LoadLevel("Loading_h");
		}
		
		
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit();
		}
		
		if (Input.GetMouseButtonDown (0)) {
			Application.LoadLevel ("Loading_ad2");
		}

	}
}
