/*
 * While the player stays inside, turns the object named Player to face target on every physics
 * step and sets Playermove.i_ds and i_m to 1.
 */
using UnityEngine;

public class basho1 : MonoBehaviour
{
	public Transform target;
	
	void Start(){
		
	}
	void Update(){
		
		
	}
	
	void OnTriggerStay(Collider other){
		if(other.tag=="Player"){
			Playermove.i_ds = 1f;
			GameObject player = GameObject.Find("Player"); 
			player.transform.LookAt(target);
			Playermove.i_m = 1f;
		}
	}
	
}
