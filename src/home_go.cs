/*
 * When the Player enters, writes fixed values to PlayerHPBar, musi_con2, musi_con0, c_c and
 * Playermove statics, then loads the Home scene 1.5 seconds later.
 */
using UnityEngine;

public class home_go : MonoBehaviour
{

	void Start()
	{

	}

	void Update()
	{

	}

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player") {
			PlayerHPBar.player_hp_stop = 1;
			musi_con2.music_c = 0;
			musi_con0.music_c0 = -100;
			c_c.Ca_f = 1;
			Playermove.idoo = 1;
			Playermove.s_s = 2;
			Playermove.gtime = 1;
			Playermove.i_ds = 2;
			Playermove.Attack_s = 2;
			Playermove.Kaihi_s = 2;
			Invoke ("go", 1.5f);

		}
	}

	void go()
	{
		Application.LoadLevel ("Home");
	}
}
