/*
 * While the player stays in this trigger, sets Playermove.SN_zishaku to 1 on every physics step.
 */
using UnityEngine;
using UnityEngine.UI;

public class S_change : MonoBehaviour
{
	
	void Start(){
		
	}
	void Update(){
		
		
	}
	void OnTriggerStay(Collider other){
		if(other.tag=="Player"){
			
			Playermove.SN_zishaku=1;
			
			
			
			
		}
	}
}
