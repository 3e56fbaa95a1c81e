/*
 * Each frame, runs five near-identical checks. Each one asks whether exactly one of
 * Playermove.magic6 through magic10 is 1, every other magic flag is 0, and sp._sp has dropped to
 * zero or below. When one matches, it resets the player's facing, jump, gravity and camera flip
 * state, clears sp.spp, refills sp._sp to 30, and zeroes the magic flags and gtime. The blocks run
 * in order within one Update, so a block that fires changes the state that the later blocks test
 * in that same frame.
 */
using UnityEngine;

public class C_sp : MonoBehaviour {

	// Use this for initialization


	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {


		// This block needs magic6 alone to be set. The sp._sp <= 0 term means it fires only once
		// the gauge has run out: magic6 = 1 with _sp = -0.2 enters, while _sp = 0.5 does not.
		if(  Playermove.magic1 == 0
		   && Playermove.magic2 == 0
		   && Playermove.magic3 == 0
		   && Playermove.magic4 == 0
		   && Playermove.magic5 == 0
		   && Playermove.magic6 == 1
		   && Playermove.magic7 == 0
		   && Playermove.magic8 == 0
		   && Playermove.magic9 == 0
		   && Playermove.magic10 == 0
		   && Playermove.magic11 == 0
		   && Playermove.magic12 == 0 
		   && Playermove.magic13 == 0
		   && Playermove.magic14 == 0
		   && Playermove.magic15 == 0
		   && Playermove.magic16 == 0
		   && Playermove.magic17 == 0
		   && sp._sp <= 0
		   ) {

			// Player scale, facing and rotation flags go back to 0, and both FollowCamera flip
			// values go to 0 in the same step, so player and camera are reset together.
			Playermove.p_scale = 0;
			
			Playermove.muki_j = 0;
			Playermove.muki_kaiten = 0;
			FollowCamera.c_hhanten = 0;
			FollowCamera.t_hanten = 0;
			// Gravity is restored to 2, the only value in this reset that is not set to 0.
			Playermove.gravity = 2;
			Playermove.h_muki = 0;
			Playermove.gmuki = 0;      
			Playermove.tobu = 0;
			Playermove.hidari_hanntenn = 0;

			// Refilling _sp to 30 makes the sp._sp <= 0 term false. The block therefore does not
			// fire again next frame, and the remaining blocks are skipped in this Update.
			sp.spp = 0;
			sp._sp =30f;
			
			// The entry condition already required magic11 to be 0, so together with these writes
			// every magic flag is 0 afterwards.
			Playermove.magic1 = 0;
			Playermove.magic2 = 0;
			Playermove.magic3 = 0;
			Playermove.magic4 = 0;
			Playermove.magic5 = 0;
			Playermove.magic6 = 0;
			Playermove.magic7 = 0;
			Playermove.magic8 = 0;
			Playermove.magic9 = 0;
			Playermove.magic10 = 0;
			Playermove.magic12 = 0;
			Playermove.magic13 = 0;
			Playermove.magic14 = 0;
			Playermove.magic15 = 0;
			Playermove.magic16 = 0;
			Playermove.magic17 = 0;
			
			
			Playermove.gtime = 0;
			
		}

		// Same test and reset as the block above, keyed on magic7 instead of magic6.
		if(  Playermove.magic1 == 0
		   && Playermove.magic2 == 0
		   && Playermove.magic3 == 0
		   && Playermove.magic4 == 0
		   && Playermove.magic5 == 0
		   && Playermove.magic6 == 0
		   && Playermove.magic7 == 1
		   && Playermove.magic8 == 0
		   && Playermove.magic9 == 0
		   && Playermove.magic10 == 0
		   && Playermove.magic11 == 0
		   && Playermove.magic12 == 0 
		   && Playermove.magic13 == 0
		   && Playermove.magic14 == 0
		   && Playermove.magic15 == 0
		   && Playermove.magic16 == 0
		   && Playermove.magic17 == 0
		   && sp._sp <= 0
		   ) {
			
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

			sp.spp = 0;
			sp._sp =30f;
			
			Playermove.magic1 = 0;
			Playermove.magic2 = 0;
			Playermove.magic3 = 0;
			Playermove.magic4 = 0;
			Playermove.magic5 = 0;
			Playermove.magic6 = 0;
			Playermove.magic7 = 0;
			Playermove.magic8 = 0;
			Playermove.magic9 = 0;
			Playermove.magic10 = 0;
			Playermove.magic12 = 0;
			Playermove.magic13 = 0;
			Playermove.magic14 = 0;
			Playermove.magic15 = 0;
			Playermove.magic16 = 0;
			Playermove.magic17 = 0;
			
			
			Playermove.gtime = 0;
			
		}
		// Same test and reset, keyed on magic8.
		if(  Playermove.magic1 == 0
		   && Playermove.magic2 == 0
		   && Playermove.magic3 == 0
		   && Playermove.magic4 == 0
		   && Playermove.magic5 == 0
		   && Playermove.magic6 == 0
		   && Playermove.magic7 == 0
		   && Playermove.magic8 == 1
		   && Playermove.magic9 == 0
		   && Playermove.magic10 == 0
		   && Playermove.magic11 == 0
		   && Playermove.magic12 == 0 
		   && Playermove.magic13 == 0
		   && Playermove.magic14 == 0
		   && Playermove.magic15 == 0
		   && Playermove.magic16 == 0
		   && Playermove.magic17 == 0
		   && sp._sp <= 0
		   ) {
			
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

			sp.spp = 0;
			sp._sp =30f;
			
			Playermove.magic1 = 0;
			Playermove.magic2 = 0;
			Playermove.magic3 = 0;
			Playermove.magic4 = 0;
			Playermove.magic5 = 0;
			Playermove.magic6 = 0;
			Playermove.magic7 = 0;
			Playermove.magic8 = 0;
			Playermove.magic9 = 0;
			Playermove.magic10 = 0;
			Playermove.magic12 = 0;
			Playermove.magic13 = 0;
			Playermove.magic14 = 0;
			Playermove.magic15 = 0;
			Playermove.magic16 = 0;
			Playermove.magic17 = 0;
			
			
			Playermove.gtime = 0;
			
		}

		// Same test and reset, keyed on magic9.
		if(  Playermove.magic1 == 0
		   && Playermove.magic2 == 0
		   && Playermove.magic3 == 0
		   && Playermove.magic4 == 0
		   && Playermove.magic5 == 0
		   && Playermove.magic6 == 0
		   && Playermove.magic7 == 0
		   && Playermove.magic8 == 0
		   && Playermove.magic9 == 1
		   && Playermove.magic10 == 0
		   && Playermove.magic11 == 0
		   && Playermove.magic12 == 0 
		   && Playermove.magic13 == 0
		   && Playermove.magic14 == 0
		   && Playermove.magic15 == 0
		   && Playermove.magic16 == 0
		   && Playermove.magic17 == 0
		   && sp._sp <= 0
		   ) {
			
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

			sp.spp = 0;
			sp._sp =30f;
			
			Playermove.magic1 = 0;
			Playermove.magic2 = 0;
			Playermove.magic3 = 0;
			Playermove.magic4 = 0;
			Playermove.magic5 = 0;
			Playermove.magic6 = 0;
			Playermove.magic7 = 0;
			Playermove.magic8 = 0;
			Playermove.magic9 = 0;
			Playermove.magic10 = 0;
			Playermove.magic12 = 0;
			Playermove.magic13 = 0;
			Playermove.magic14 = 0;
			Playermove.magic15 = 0;
			Playermove.magic16 = 0;
			Playermove.magic17 = 0;
			
			
			Playermove.gtime = 0;
			
		}

		// Last variant, keyed on magic10. Any change to the reset steps must be repeated in all
		// five blocks to keep them matching.
		if(  Playermove.magic1 == 0
		   && Playermove.magic2 == 0
		   && Playermove.magic3 == 0
		   && Playermove.magic4 == 0
		   && Playermove.magic5 == 0
		   && Playermove.magic6 == 0
		   && Playermove.magic7 == 0
		   && Playermove.magic8 == 0
		   && Playermove.magic9 == 0
		   && Playermove.magic10 == 1
		   && Playermove.magic11 == 0
		   && Playermove.magic12 == 0 
		   && Playermove.magic13 == 0
		   && Playermove.magic14 == 0
		   && Playermove.magic15 == 0
		   && Playermove.magic16 == 0
		   && Playermove.magic17 == 0
		   && sp._sp <= 0
		   ) {
			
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

			sp.spp = 0;
			sp._sp =30f;
			
			Playermove.magic1 = 0;
			Playermove.magic2 = 0;
			Playermove.magic3 = 0;
			Playermove.magic4 = 0;
			Playermove.magic5 = 0;
			Playermove.magic6 = 0;
			Playermove.magic7 = 0;
			Playermove.magic8 = 0;
			Playermove.magic9 = 0;
			Playermove.magic10 = 0;
			Playermove.magic12 = 0;
			Playermove.magic13 = 0;
			Playermove.magic14 = 0;
			Playermove.magic15 = 0;
			Playermove.magic16 = 0;
			Playermove.magic17 = 0;
			
			
			Playermove.gtime = 0;
			
		}

	}
}
