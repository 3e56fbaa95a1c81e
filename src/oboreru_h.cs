using UnityEngine;

public class oboreru_h : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerStay(Collider other)
	{
		// Runs every physics step while the player stays inside the water trigger.
		if (other.tag == "Player") {
			Application.LoadLevel ("oboreru");
		}
	}
}
