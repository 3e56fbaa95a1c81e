using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts homing targets off in order: a non-player object entering advances TargetTracker.SwitchIndex when
/// bmo2 is the target for the current step.
/// </summary>
public class b_mokuteki : MonoBehaviour
{
	public GameObject b_moku;
	public GameObject bmo2;
	public bool frag1;
	
	void Start(){
		frag1 = true;
	}
	void Update(){
		
		
	}
	
	/// <summary>
	/// frag1 is set true here, but the caller then sets it false, so entry stays closed until
	/// mokuteki2 runs 0.5 s later.
	/// </summary>
	void mokuteki(){
		
		TargetTracker.SwitchIndex++;
		frag1 = true;
		Invoke("mokuteki2",0.5f);
	}
	void mokuteki2(){
		frag1 = true;
	}
	/// <summary>
	/// The three checks run in sequence, so step 3 cannot follow step 2 in the same call because
	/// frag1 is already false.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if(other.tag == "Player"){
		}
		
		else if(frag1 == true){
			
			if(TargetTracker.SwitchIndex == 1 && TargetTracker.b_Target1 == bmo2.GetComponent<Transform>()){
				
				mokuteki();
				frag1 = false;
				
			}
			if(TargetTracker.SwitchIndex == 2 && TargetTracker.b_Target2 == bmo2.GetComponent<Transform>()){
				
				mokuteki();
				frag1 = false;
				
			}
			
			if(TargetTracker.SwitchIndex == 3 && TargetTracker.b_Target3 == bmo2.GetComponent<Transform>()){
				
				mokuteki();
				frag1 = false;
			}
			
			
		}
	}
	
	
	
}
