using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts homing targets off in order: a non-player object entering advances bm1.bm_kirikae when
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
		
		bm1.bm_kirikae++;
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
			
			if(bm1.bm_kirikae == 1 && bm1.b_Target1 == bmo2.GetComponent<Transform>()){
				
				mokuteki();
				frag1 = false;
				
			}
			if(bm1.bm_kirikae == 2 && bm1.b_Target2 == bmo2.GetComponent<Transform>()){
				
				mokuteki();
				frag1 = false;
				
			}
			
			if(bm1.bm_kirikae == 3 && bm1.b_Target3 == bmo2.GetComponent<Transform>()){
				
				mokuteki();
				frag1 = false;
			}
			
			
		}
	}
	
	
	
}
