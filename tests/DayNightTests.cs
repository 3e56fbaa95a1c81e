/*
 * Builds the day-and-night pieces from scratch and checks how the asa and yoru zones, the sun,
 * lights, fog, stars and sky materials respond. The constructor zeroes the static flags and player
 * state first, as statics outlive each test.
 */
using UnityEngine;
using Xunit;

// Day and night zones, the sun, lights, fog, stars and sky colours.
public class DayNightTests
{
	public DayNightTests()
	{
		Engine.Reset();
		asa.asa_stay = 0; yoru.yoru_stay = 0;
		sun.sun_select_x = 0; sun.sun_hayakunaru = 0;
		PlayerHPBar.hpd = 0; PlayerHPBar.player_hp = 30; PlayerHPBar.player_hp_jojo = 0;
		Playermove.gravity = 0; Playermove.muki_kaiten = 0; Playermove.gr = 0; Playermove.t_mae = 0;
	}

	[Fact]
	public void ZonesSwitchDayAndNightForLightFogStarsAndHP()
	{
		yoru.yoru_stay = 1;
		Stage.Build();
		Transform player = GameObject.Find("Player").transform;
		var lamp = new GameObject("light").AddComponent<Light>();
		new GameObject("lamp").AddComponent<light_night>().light_yoru = lamp;
		new GameObject("fog").AddComponent<fogtokei>();
		var stars = new GameObject("stars").AddComponent<ParticleSystem>();
		stars.gameObject.AddComponent<hoshi>();
		Stage.Box("asa", new Vector3(20, 1, 0), new Vector3(2, 2, 2), true).AddComponent<asa>();
		Stage.Box("yoru", new Vector3(-20, 1, 0), new Vector3(2, 2, 2), true).AddComponent<yoru>();

		// Standing in the asa zone sets day: white lamp and fog, stars stopped, and HP falling
		// 0.42 over 60 frames; the yoru zone sets night: black, stars playing, HP rising 0.6.
		player.position = new Vector3(20, 1, 0);
		Engine.Frames(2);
		Assert.Equal((0, 1), (yoru.yoru_stay, asa.asa_stay));
		Assert.Equal(Color.white, lamp.color);
		Assert.Equal(Color.white, RenderSettings.fogColor);
		Assert.False(stars.isPlaying);
		float hp = PlayerHPBar.player_hp;
		Engine.Frames(60);
		Assert.Equal(hp - 0.42f, PlayerHPBar.player_hp, 2);

		player.position = new Vector3(-20, 1, 0);
		Engine.Frames(2);
		Assert.Equal((1, 0), (yoru.yoru_stay, asa.asa_stay));
		Assert.Equal(Color.black, lamp.color);
		Assert.Equal(Color.black, RenderSettings.fogColor);
		Assert.True(stars.isPlaying);
		hp = PlayerHPBar.player_hp;
		Engine.Frames(60);
		Assert.Equal(hp + 0.6f, PlayerHPBar.player_hp, 2);
	}

	[Fact]
	public void SunStartsAtTheStoredAngleTurnsAndKeepsItsSignByDayAndNight()
	{
		sun.sun_select_x = 0.5f;
		var s = new GameObject("sun").AddComponent<sun>();
		Engine.Frame();
		// Forward z starts at the sun_select_x of 0.5 and drifts to 0.485 over 100 frames; with
		// sun_hayakunaru set, 10 frames alone take it to 0.407 and set sun_kiri.
		Assert.Equal(0.5, s.transform.forward.z, 3);
		Engine.Frames(100);
		Assert.Equal(0.485, s.transform.forward.z, 3);
		Assert.Equal(0, sun.sun_kiri);
		sun.sun_hayakunaru = 1;
		Engine.Frames(10);
		Assert.Equal(0.407, s.transform.forward.z, 3);
		Assert.Equal(1, sun.sun_kiri);

		yoru.yoru_stay = 1;
		Engine.Frame();
		// Night pushes the stored angle below −0.5 and day above 0.5.
		Assert.True(sun.sun_select_x < -0.5f);
		yoru.yoru_stay = 0; asa.asa_stay = 1;
		Engine.Frame();
		Assert.True(sun.sun_select_x > 0.5f);
	}

	[Fact]
	public void StarsFollowTheirPlaceAndSkyMaterialsFadeAndTint()
	{
		Transform target = new GameObject("target").transform;
		target.position = new Vector3(5, 6, 7);
		new GameObject("stars").AddComponent<hoshi_place>().target = target;
		var veil = new GameObject("veil").AddComponent<MeshRenderer>();
		veil.gameObject.AddComponent<fadeout>();
		var tint = new GameObject("tint").AddComponent<MeshRenderer>();
		tint.gameObject.AddComponent<color>();
		Engine.Frames(100);
		// After 100 frames fadeout leaves the veil half transparent with red at 1; one frame after
		// the target moves, the stars sit on it and the red tint shows as (1, 1, 0.5, 1).
		Assert.Equal(0.5, veil.material.color.a, 3);
		Assert.Equal(1, veil.material.color.r, 3);
		tint.material.color = Color.red;
		target.position = new Vector3(-1, 2, 3);
		Engine.Frame();
		Assert.Equal(target.position, GameObject.Find("stars").transform.position);
		Assert.Equal(new Color(1, 1, 0.5f, 1), tint.material.color);
	}
}
