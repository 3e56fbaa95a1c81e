using UnityEngine;

public class JumpAllowZone : MonoBehaviour
{
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// There is no tag check, so any collider inside sets tobu to 1.
	/// </summary>
	void OnTriggerStay(Collider other){

						Playermove.tobu = 1;
						
	}
}
