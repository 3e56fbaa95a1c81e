/*
 * Start sets static Playermove and FollowCamera fields to a baseline, and each physics step that
 * any collider stays in the trigger sets them to a second fixed set.
 */
using UnityEngine;

public class migihanten_moto : MonoBehaviour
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
	/// <summary>
	/// No tag check here: any collider staying inside, not just the player, applies these values.
	/// </summary>
	void OnTriggerStay(Collider other){		
		Playermove.muki_j = 2;
		Playermove.muki_kaiten = 2;
		FollowCamera.c_hhanten = 2;
		FollowCamera.t_hanten = 1;
		Playermove.gravity=6;
		Playermove.h_muki = 2;
		Playermove.gmuki = 1;
		Playermove.tobu = 2;
		Playermove.hidari_hanntenn=2;
		Playermove.p_scale=1;
	}
}
