using UnityEngine;

public class manager : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		ScreenFadeManager fade =  ScreenFadeManager.Instance;
		// Runs every frame, so FadeIn(4, black) is requested anew on each frame with an empty
		// callback.
		fade.FadeIn(4, Color.black, delegate() {});
	}
}
