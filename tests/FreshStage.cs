/*
 * Shared setup for the tests. Reset returns the engine and every static game field to new-game
 * values. Load then builds stage 1-1 through Stage.Register, runs a frame, and returns the Player
 * object it finds by name.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

// A fresh engine with the statics set as a new game has them (statics outlive tests as they outlive
// scenes), and stage 1-1 loaded with its first frame run.
static class FreshStage
{
	public static void Reset()
	{
		Engine.Reset();
		// Every public static of Playermove is zeroed by reflection first: int fields get 0 and
		// all others a boxed 0f. The lines after it then set the few values that do not start at
		// zero.
		foreach (FieldInfo f in typeof(Playermove).GetFields(BindingFlags.Public | BindingFlags.Static))
			f.SetValue(null, f.FieldType == typeof(int) ? 0 : (object)0f);
		Playermove.attack_power = 5; Playermove.hissatu_power = 10; Playermove.hissatu = 1;
		Playermove.hissatu_time = 20; Playermove.heal_1 = Playermove.heal_2 = 3; Playermove.osu_action = -1;
		sp._sp = 30; sp.spp = 0; sp.sp_ball = 0;
		PlayerHPBar.player_hp = PlayerHPBar.player_hp2 = PlayerHPBar2.player_hp_2sou = PlayerHPBar2.player_hp2_2sou = 60;
		PlayerHPBar.player_hp_jojo = PlayerHPBar.hpd = 0;
		PlayerHPBar.phpm = 1;
		exp.exp_p = exp.exp_no_dame = exp.exp_chain = 0;
		exp.exp_level = 1;
		FollowCamera.TargetIndex = FollowCamera.c_hhanten = CharacterStatus.came = CharacterStatus.cam = 0;
		FollowCamera.distance = 0.1f; FollowCamera.offset = Vector3.zero;
		HealLookPanel.tomaru = HealLookPanel.healdead = 0;
		CharacterMove0.GravityEnabled = 1; ball_E_dame.ball_ability = 0; asa.asa_stay = 0; yoru.yoru_stay = 0;
		// TargetTracker slots are cleared to null and SwitchIndex set to 1, the values the homing
		// tests expect before any target is marked.
		TargetTracker.SwitchIndex = 1; TargetTracker.b_Target1 = TargetTracker.b_Target2 = TargetTracker.b_Target3 = null;
		b_suuji.motoiro = 0;
	}

	public static GameObject Load()
	{
		Reset();
		Stage.Register();
		Engine.LoadScene("1-1");
		Engine.Frame();
		// Tests keep this reference to compare against later; a new Player found after a restart
		// is a different object.
		return GameObject.Find("Player");
	}

	/// <summary>
	/// Compares vectors by the length of their difference, with a default tolerance of 0.001, and
	/// puts both vectors in the failure message.
	/// </summary>
	public static void Near(Vector3 want, Vector3 got, float tolerance = 1e-3f) =>
		Assert.True((want - got).magnitude < tolerance, $"{got} is not {want}");
}
