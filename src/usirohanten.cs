/*
 * Start sets the shared Playermove and FollowCamera static fields to a baseline, and each physics
 * step a Player-tagged collider stays inside writes another fixed set of values.
 */
using UnityEngine;

public class usirohanten : MonoBehaviour
{
	void Start () {
		Playermove.muki_j = 0;
		Playermove.muki_kaiten = 0;
		FollowCamera.c_hhanten = 0;
		FollowCamera.t_hanten = 0;
		Playermove.gravity=2;
		Playermove.h_muki = 0;
		Playermove.gmuki = 0;
		Playermove.tobu = 0;
		Playermove.hidari_hanntenn=0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerStay(Collider other){
		if(other.tag == "Player"){
			Playermove.muki_j = 5;
			Playermove.muki_kaiten = 5;
			FollowCamera.c_hhanten = 5;
			FollowCamera.t_hanten = 1;
			Playermove.gravity=9;
			Playermove.h_muki = 5;
			Playermove.gmuki = 1;
			Playermove.tobu = 2;
			Playermove.hidari_hanntenn=5;
			// Start never resets p_scale, so this value stays after it is set.
			Playermove.p_scale=1;
		
		}
	}
}
