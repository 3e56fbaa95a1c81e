using UnityEngine;

public class PlayerTeleporter : MonoBehaviour
{
	public GameObject Destination;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerStay(Collider other){
		if(other.tag == "Player"){
			// Looks up the object named "Player" every step and moves it to Destination, rather
			// than moving other.
			GameObject player = GameObject.Find("Player");
			player.GetComponent<Transform>().position = Destination.GetComponent<Transform>().position;
		}
	}
}
