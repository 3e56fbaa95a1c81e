using System.Reflection;
using UnityEngine;
using Xunit;

// For the tests of jobs 11 to 20: the statics these jobs read, set as a new game has them (statics
// outlive tests as they outlive scenes), and stage 1-1 built with its first frame run.
static class Share11
{
	public static void Fresh()
	{
		Engine.Reset();
		foreach (FieldInfo f in typeof(Playermove).GetFields(BindingFlags.Public | BindingFlags.Static))
			f.SetValue(null, f.FieldType == typeof(int) ? 0 : (object)0f);
		Playermove.gravity = 2; Playermove.attack_power = 5; Playermove.hissatu_power = 10; Playermove.hissatu = 1;
		Playermove.hissatu_time = 20; Playermove.heal_1 = Playermove.heal_2 = 3; Playermove.osu_action = -1;
		sp._sp = 30; sp.spp = 0; sp.sp_ball = 0;
		PlayerHPBar.player_hp = 60; PlayerHPBar.player_hp_jojo = 0; PlayerHPBar.hpd = 0; PlayerHPBar2.player_hp_2sou = 60;
		FollowCamera.TargetIndex = 0; FollowCamera.c_hhanten = 0; FollowCamera.distance = 0.1f; FollowCamera.offset = Vector3.zero;
		HealLookPanel.tomaru = 0; HealLookPanel.healdead = 0; CharacterStatus.came = 0; CharacterStatus.cam = 0;
		CharacterMove0.GravityEnabled = 1; ball_E_dame.ball_ability = 0; asa.asa_stay = 0; yoru.yoru_stay = 0;
		TargetTracker.SwitchIndex = 1; TargetTracker.b_Target1 = TargetTracker.b_Target2 = TargetTracker.b_Target3 = null;
		b_suuji.motoiro = 0;
	}

	// Stage 1-1 after its first frame; returns the Player's script (animation events go to it).
	public static Playermove Stage11()
	{
		Fresh();
		Stage.Build();
		Engine.Frame();
		return GameObject.Find("Player").GetComponent<Playermove>();
	}

	public static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.01f) =>
		Assert.True((expected - actual).magnitude < tolerance, $"expected {expected}, was {actual}");
}
