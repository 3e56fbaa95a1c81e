using UnityEngine;

public class obo_h : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Cursor.visible = false;
		// Shows this scene for 1.5 seconds, then loads the game over scene.
		Invoke("af_e",1.5f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void af_e(){
		Application.LoadLevel("game_over_h");
	}
}
