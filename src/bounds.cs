using UnityEngine;
using UnityEngine.UI;

public class bounds : MonoBehaviour
{

	void Start(){
		
	}
	void yobidasi(){

	}
	void Update(){
		
		
	}
	
	/// <summary>
	/// Each physics step inside puts rakka_bound off again, so gravity falls back to 2 about 0.5 s
	/// after the player leaves.
	/// </summary>
	void OnTriggerStay(Collider other){
		if(other.tag=="Player"){
			Playermove.gravity = 4;
			Playermove.i_ds = 1.1f;
			CancelInvoke("rakka_bound");
			Invoke("rakka_bound",0.5f);
		}
	}


	void rakka_bound(){
		Playermove.gravity = 2;
	}

}
