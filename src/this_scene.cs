/*
 * When the Player enters, writes the same fixed statics as home_go, then reloads the current scene
 * 1.5 seconds later.
 */
using UnityEngine;

public class this_scene : MonoBehaviour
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
		// Static fields survive a scene load, so these writes carry into the reloaded scene.
		PlayerHPBar.hpd = 1;
		exp.exp_no_dame = 0;
		Application.LoadLevel (Application.loadedLevelName);
	}
}
