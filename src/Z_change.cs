/*
 * While the player stays inside, resets Playermove.SN_zishaku to 0, the opposite of what S_change
 * writes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Z_change : MonoBehaviour
{
	
	void Start(){
		
	}
	void Update(){
		
		
	}
	void OnTriggerStay(Collider other){
		if(other.tag=="Player"){
			
			Playermove.SN_zishaku=0;
			
			
			
			
		}
	}
}
