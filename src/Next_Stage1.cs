using UnityEngine;
using UnityEngine.UI;

public class Next_Stage1 : MonoBehaviour {
	
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Loads the scene named "Next_Stage1" on entry, replacing the current scene.
	/// </summary>
	void OnTriggerEnter(Collider other){
		
		if(other.tag=="Player"){
			Application.LoadLevel("Next_Stage1");
			
		}
	}
}
