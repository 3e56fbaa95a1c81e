/*
 * Start sets the shared Playermove and FollowCamera static fields to a baseline; while a
 * Player-tagged collider stays inside, it writes a third set to some of them.
 */
using UnityEngine;

public class uehanten : MonoBehaviour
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
				// muki_kaiten, gmuki, tobu, hidari_hanntenn and p_scale keep their current values
				// here.
				if (other.tag == "Player") {
						Playermove.muki_j = 3;
						FollowCamera.c_hhanten = 3;
						FollowCamera.t_hanten = 1;
						Playermove.gravity = 7;
						Playermove.h_muki = 3;
				}
		}
}
