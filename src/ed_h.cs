using UnityEngine;

public class ed_h : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Cursor.visible = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerStay(Collider other)
	{
		// Fires every physics step while the player is inside, so the load may be requested more
		// than once before the scene changes.
		if (other.tag == "Player") {
			Application.LoadLevel ("ed_h");
		}
	}
}
