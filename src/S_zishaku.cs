/*
 * While the player stays in this trigger, writes Playermove's static movement and action-speed
 * fields on every physics step. Gravity here is the reverse of N_zishaku: 6 when S_zi is 1 and 5
 * when N_zi is 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class S_zishaku : MonoBehaviour
{
	
	void Start(){
		
	}
	void Update(){
		
		
	}
	void OnTriggerStay(Collider other){
		if(other.tag=="Player"){
		
			if(Playermove.S_zi==1){
				Playermove.muki_kaiten = 1;
				Playermove.gravity = 6; 
				Playermove.idoo_s = 0.05f;
				Playermove.i_ds = 0.1f; 
				
				Playermove.Attack_s = 0.1f;
				Playermove.Kaihi_s = 0.1f;
				Playermove.s_s = 0.1f;
				
			}
			// This check runs after the S_zi branch, so if both flags are 1, gravity ends at 5.
			if(Playermove.N_zi==1){
				Playermove.muki_kaiten = 1;
				Playermove.gravity = 5; 
				Playermove.idoo_s = 0.05f;
				Playermove.i_ds = 0.1f; 
				
				Playermove.Attack_s = 0.1f;
				Playermove.Kaihi_s = 0.1f;
				Playermove.s_s = 0.1f;
				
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
