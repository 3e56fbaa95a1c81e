/*
 * Lets a player with magic1 at 1 and Playermove.mghorming_tuiseki below zero mark objects by
 * touching them. The three TargetTracker slots are shared statics, so each instance's Start clears
 * them. Setting the static motoiro to 1 turns every instance white, and moto1 sets it back to 0
 * after 0.1 s.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills TargetTracker's three target slots in order with this object and colours it red, yellow or blue for
/// slots 1, 2 and 3.
/// </summary>
public class b_suuji : MonoBehaviour
{
	public GameObject bmo;
	public static int motoiro = 0;
	
	void Start(){
		TargetTracker.b_Target1 = null;
		TargetTracker.b_Target2 = null;
		TargetTracker.b_Target3 = null;
	}
	void Update(){
		// This repeats every frame while motoiro is 1, overriding the slot colours set in
		// OnTriggerStay until moto1 runs.
		if(motoiro == 1){
			
			bmo.GetComponent<Renderer>().material.color = Color.white;
			
			Invoke("moto1",0.1f);
		}
		
		
	}
	void OnTriggerStay(Collider other){
		
		if(other.tag=="Player"&&Playermove.magic1 == 1 && Playermove.mghorming_tuiseki < 0.0f){

			
			
			if(TargetTracker.b_Target1 == null ){
				TargetTracker.b_Target1 = bmo.GetComponent<Transform>(); 
				bmo.GetComponent<Renderer>().material.color = Color.red;
				
			}
			// Requires slot 1 to hold some other object, so one object cannot take two slots. The
			// same call that just filled slot 1 fails this test, because slot 1 now equals bmo.
			if(TargetTracker.b_Target2 == null && TargetTracker.b_Target1 != null && TargetTracker.b_Target1 != bmo.GetComponent<Transform>()){
				
				TargetTracker.b_Target2 = bmo.GetComponent<Transform>();
				bmo.GetComponent<Renderer>().material.color = Color.yellow;
			}
			// Example: object A fills slot 1 and object B fills slot 2. When C touches, it passes
			// every check and turns blue; A or B touching again changes nothing.
			if( TargetTracker.b_Target3 == null && TargetTracker.b_Target1 != null && TargetTracker.b_Target2 != null && TargetTracker.b_Target2 != bmo.GetComponent<Transform>()
			   && TargetTracker.b_Target1 != bmo.GetComponent<Transform>()){
				TargetTracker.b_Target3 = bmo.GetComponent<Transform>();
				bmo.GetComponent<Renderer>().material.color = Color.blue;
			}
			
		}
		
		
	}
	void moto1(){
		motoiro = 0;
	}
}
