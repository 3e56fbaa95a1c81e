using UnityEngine;

public class kaiten : MonoBehaviour {

	// Use this for initialization

	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// 100 degrees per second about local Z, independent of frame rate.
		transform.Rotate (new Vector3(0f,0f,100f) * Time.deltaTime);
	}
}
