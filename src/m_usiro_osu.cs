using UnityEngine;

public class m_usiro_osu : MonoBehaviour
{
	public GameObject PushTarget;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerStay(Collider other){
		// Pushes only while magic_osi is 1, along the trigger's negative forward axis at 3 units
		// per second.
		if (other.tag == "Player" && Playermove.magic_osi == 1) {
				Playermove.osu_action = 0.1f;
				PushTarget.GetComponent<CharacterController>().Move(transform.forward * Time.deltaTime * -3);
		}
	}
}
