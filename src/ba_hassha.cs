/*
 * When the player enters, sets Playermove gravity to 1 and sets t_mae and idoo to 1. Two seconds
 * later af clears them, sets gravity to 2 and enables ob's BoxCollider.
 */
using UnityEngine;
using UnityEngine.UI;

public class ba_hassha : MonoBehaviour
{

	public GameObject ob;


	void Start(){
		
	}
	void Update(){
		
		
	}
	
	void OnTriggerEnter(Collider other){
		
		if(other.tag=="Player"){
			
			Playermove.gravity = 1; 
			Playermove.t_mae = 1;
			Playermove.idoo = 1;
			Invoke("af",2.0f);
			
		}
		
	}
	
	void af(){
		
		Playermove.idoo = 0;
		Playermove.t_mae = 0;
		Playermove.gravity = 2; 
		ob.GetComponent<BoxCollider>().enabled = true;
		}
}
