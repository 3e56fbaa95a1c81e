/*
 * On player entry, moves the object named Player to ob's position and disables this trigger's
 * BoxCollider so it does not fire again. It clears idoo after 0.5 s.
 */
using UnityEngine;
using UnityEngine.UI;

public class basho : MonoBehaviour
{
	public GameObject ob;
	
	void Start(){
		
	}
	void Update(){
		
		
	}
	void OnTriggerEnter(Collider other){
		if(other.tag=="Player"){
			Playermove.idoo = 1;
			Playermove.t_mae = 0;
			Playermove.gravity = 2; 
			
			// Looks the player up by name rather than using the entering collider, so an object
			// named Player must exist or the next line throws.
			GameObject player = GameObject.Find("Player"); 
			player.GetComponent<Transform>().position = ob.GetComponent<Transform>().position;
			GetComponent<BoxCollider>().enabled = false;
			Invoke("af2",0.5f);
		}
	}
	void af2(){
		Playermove.idoo = 0;
	}
}
