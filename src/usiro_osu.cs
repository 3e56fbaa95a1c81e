using UnityEngine;

public class usiro_osu : MonoBehaviour
{
	public GameObject PushTarget;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerStay(Collider other){
		
		// Pushes backward at 3 units per second without checking magic_osi.
		if (other.tag == "Player") {
				Playermove.osu_action = 0.1f;
				PushTarget.GetComponent<CharacterController>().Move(transform.forward * Time.deltaTime * -3);
		}
	}
}
