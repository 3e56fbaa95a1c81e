/*
 * While the player stays inside this trigger, sets Playermove's shared static movement fields on
 * each physics step. Which values it writes depends on whether S_zi or N_zi is 1: gravity becomes
 * 5 for S_zi and 6 for N_zi.
 */
using UnityEngine;
using UnityEngine.UI;

public class N_zishaku : MonoBehaviour
{
	
	void Start(){
		
	}
	void Update(){
		
		
	}
	void OnTriggerStay(Collider other){
		if(other.tag=="Player"){
		
			if(Playermove.S_zi==1){
				Playermove.muki_kaiten = 1;
				Playermove.gravity = 5; 
				Playermove.idoo_s = 0.05f;
				
				
			}
			// This check runs after the S_zi branch, so if both flags are 1, gravity ends at 6 on
			// each step.
			if(Playermove.N_zi==1){
				Playermove.muki_kaiten = 1;
				Playermove.gravity = 6; 
				Playermove.idoo_s = 0.05f;
				
			}
		
		}
	}



	void S(){
		Playermove.gravity = 5; 
	}
	void N(){
		Playermove.gravity = 6; 
	}
	
	
}
