using UnityEngine;
using UnityEngine.UI;

public class camera_UI : MonoBehaviour {
	public GameObject Obj;
	// Use this for initialization
	void Start () {
		Obj = GameObject.Find ("Main Camera").gameObject;
	}
	
	// Update is called once per frame
	void Update () {
	// Copy the camera's rotation so this UI always faces the view.
	transform.rotation = Obj.transform.rotation;
	}
}
