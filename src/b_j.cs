/*
 * Sets Playermove.i_ds to 1.1 for every collider staying in the trigger, whatever its tag.
 */
using UnityEngine;
using UnityEngine.UI;

public class b_j : MonoBehaviour
{
	
	void Start(){
		
	}
	void Update(){
		
		
	}
	void OnTriggerStay(Collider other){
		
			
			Playermove.i_ds = 1.1f;
			
			
		
	}
	
	
	
	void ura_bound(){
		
	}
	
}
