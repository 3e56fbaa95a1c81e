using UnityEngine;
using Xunit;

// Stage 1-1 on a fresh engine, its first frame run, with the statics that outlive scenes and that
// no Start sets back put to their first values.
static class FreshStage
{
	public static GameObject Load()
	{
		Engine.Reset();
		PlayerHPBar.player_hp = PlayerHPBar.player_hp2 = PlayerHPBar2.player_hp_2sou = PlayerHPBar2.player_hp2_2sou = 60;
		PlayerHPBar.player_hp_jojo = PlayerHPBar.hpd = 0;
		PlayerHPBar.phpm = 1;
		exp.exp_p = exp.exp_no_dame = exp.exp_chain = 0;
		exp.exp_level = 1;
		Playermove.gravity = Playermove.muki_j = Playermove.muki_kaiten = Playermove.h_muki = Playermove.gmuki = Playermove.hidari_hanntenn = 0;
		Playermove.gr = Playermove.g_p = Playermove.g_saka = Playermove.t_mae = Playermove.at_forward = Playermove.hissatu_damage = 0;
		Playermove.jump = Playermove.jump2 = Playermove.gtime = Playermove.i_ds = Playermove.s_s = Playermove.Kaihi_s = Playermove.Attack_s = 0;
		Playermove.idoo_s = Playermove.i_m = Playermove.atcombo_time = Playermove.attack_combo = 0;
		Playermove.magic4 = Playermove.magic5 = Playermove.magic6 = Playermove.magic7 = Playermove.magic8 = Playermove.magic9 = Playermove.magic10 = 0;
		Playermove.magic11 = Playermove.magic12 = Playermove.magic13 = Playermove.magic14 = Playermove.magic15 = Playermove.magic16 = Playermove.magic17 = 0;
		Playermove.attack_power = 5;
		Playermove.heal_2 = 3;
		FollowCamera.TargetIndex = FollowCamera.c_hhanten = CharacterStatus.came = CharacterStatus.cam = 0;
		FollowCamera.offset = Vector3.zero;
		FollowCamera.distance = 0.1f;
		HealLookPanel.healdead = HealLookPanel.tomaru = 0;
		Stage.Register();
		Engine.LoadScene("1-1");
		Engine.Frame();
		return GameObject.Find("Player");
	}

	public static void Near(Vector3 want, Vector3 got) => Assert.True((want - got).magnitude < 1e-3f, $"{got} is not {want}");
}
