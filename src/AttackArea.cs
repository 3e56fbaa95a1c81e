/*
 * Turns a hitbox collider on or off each frame from the shared static Hitenabled flag. On a
 * trigger contact it spawns a 0.3-second effect, sends E_Damage to the touched object, zeroes
 * Playermove.at_forward and schedules kieru_hit to close the window.
 */
using UnityEngine;

public class AttackArea: MonoBehaviour {

	public float at_time; 
	public static int Hitenabled = 0;
	public GameObject hitEffect;  
	void Start () {
	}
	void Update () {
		// Values other than 0 or 1 leave the collider as it was.
		if (Hitenabled == 0 ){
			GetComponent <Collider> ().enabled = false;
		}
		if (Hitenabled == 1 ){
			GetComponent <Collider> ().enabled = true;
		}

	}

	void OnTriggerEnter(Collider other){
	

		GameObject hit = Instantiate (hitEffect, transform.position, Quaternion.identity) as GameObject; 
		// The effect is placed 0.5 units above this object rather than at its origin.
		hit.transform.localPosition = transform.position + new Vector3 (0,0.5f,0);
		Destroy (hit,0.3f);
		   
		Debug.Log ("OK");
		other.SendMessage ("E_Damage");
		// Closes the hit window 0.1 seconds later, so Update keeps the collider off.
		Invoke ("kieru_hit",0.1f );
		Playermove.at_forward = 0;
		
	}
	void kieru_hit(){
		GetComponent <Collider> ().enabled = false;
		Hitenabled = 0;
		
	}
	
	
	void Attack_Start(){    
	}    
	void Attack_End(){    
		
	} 
}
