/*
 * On spawn, sets sp's shared counters and the camera's Charaball flag. Once sp._sp drops to 0 or
 * below, it resets them and destroys this object.
 */
using UnityEngine;

public class cball1 : MonoBehaviour
{
	void Start(){
		sp.sp_ball = 1f ;
		FollowCamera.Charaball = 1;
		
		sp._sp=30;
		sp.spp = 3.0f;
	}
	
	
	void Update(){
		if(sp._sp <= 0){
			sp.sp_ball = 0f;
			sp._sp=30f;
			sp.spp = 0.0f;
			FollowCamera.Charaball = 0;
			
			Destroy(this.gameObject);
			
			
		}
		
	}
	
}
