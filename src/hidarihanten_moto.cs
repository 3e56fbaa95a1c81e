/*
 * Writes the reset values for the state that hidarihanten and maehanten set: zeros, with gravity
 * 2. Start applies them once when the scene loads.
 */
using UnityEngine;

public class hidarihanten_moto : MonoBehaviour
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

	void OnTriggerStay(Collider other)
	{
		if (other.tag == "Player")
		{
			// Only this trigger path clears p_scale, since Start leaves it untouched.
			Playermove.p_scale = 0;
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
	}
}
