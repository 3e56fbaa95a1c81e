/*
 * Start writes the same reset values as hidarihanten_moto when the scene loads.
 */
using UnityEngine;

public class maehanten : MonoBehaviour
{
	void Start()
	{
		Playermove.muki_j = 0;
		Playermove.muki_kaiten = 0;
		FollowCamera.c_hhanten = 0;
		FollowCamera.t_hanten = 0;
		Playermove.gravity = 2;
		Playermove.h_muki = 0;
		Playermove.gmuki = 0;
		Playermove.tobu = 0;
		Playermove.hidari_hanntenn = 0;
	}

	void Update()
	{

	}

	/// <summary>
	/// While the Player stays inside, writes a different set instead: mostly 4, with gravity 8 and
	/// t_hanten, gmuki and p_scale 1. tobu is 2.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		if (other.tag == "Player")
		{
			Playermove.muki_j = 4;
			Playermove.muki_kaiten = 4;
			FollowCamera.c_hhanten = 4;
			FollowCamera.t_hanten = 1;
			Playermove.gravity = 8;
			Playermove.h_muki = 4;
			Playermove.gmuki = 1;
			Playermove.tobu = 2;
			Playermove.hidari_hanntenn = 4;
			Playermove.p_scale = 1;

		}
	}
}
