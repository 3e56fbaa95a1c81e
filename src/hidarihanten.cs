/*
 * While the Player stays inside, writes fixed values to eight Playermove and two FollowCamera
 * statics. hidarihanten_moto writes the matching reset values.
 */
using UnityEngine;

public class hidarihanten : MonoBehaviour
{

	void Start()
	{

	}

	void Update()
	{

	}

	void OnTriggerStay(Collider other)
	{
		if (other.tag == "Player")
		{
			
			Playermove.muki_j = 1;
			Playermove.muki_kaiten = 1;
			FollowCamera.c_hhanten = 1;
			FollowCamera.t_hanten = 1;
			Playermove.gravity = 5;
			Playermove.h_muki = 1;
			Playermove.gmuki = 1;
			Playermove.tobu = 2;
			Playermove.hidari_hanntenn = 1;
			Playermove.p_scale = 1;

		}
	}
}
