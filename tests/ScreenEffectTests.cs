/*
 * Tests of how player messages and static flags switch image-effect components on the main camera
 * after a fresh stage load. One test follows the effects that come on and go with special attacks,
 * damage and a dash. The others check the fade amounts driven by
 * CameraEffectController.FadeDirection and the overlay image chosen from the day and night flags.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;

// Screen effects.
public class ScreenEffectTests
{
	readonly Playermove player = FreshStage.Load().GetComponent<Playermove>();
	readonly GameObject cam = Camera.main.gameObject;

	[Fact]
	public void SpecialAttackGreysTheScreenAndAHitAddsGrain()
	{
		Assert.False(cam.GetComponent<Grayscale>().enabled);
		// Hissatu_Start turns Grayscale on. After Hissatu_End and P_Damage it is off and
		// NoiseAndGrain is on for fewer than 31 frames.
		player.SendMessage("Hissatu_Start");
		Engine.Frame();
		Assert.True(cam.GetComponent<Grayscale>().enabled);
		player.SendMessage("Hissatu_End");
		player.SendMessage("P_Damage");
		Engine.Frame();
		Assert.False(cam.GetComponent<Grayscale>().enabled);
		Assert.True(cam.GetComponent<NoiseAndGrain>().enabled);
		Engine.Frames(31);
		Assert.False(cam.GetComponent<NoiseAndGrain>().enabled);
		// camera_dasshu is static while camera_dasshu_time is set on this player. With player_hp
		// at 0, one frame turns on both scratch noise and motion blur.
		Playermove.camera_dasshu = 1;
		player.camera_dasshu_time = 1;
		PlayerHPBar.player_hp = 0;
		Engine.Frame();
		Assert.True(cam.GetComponent<NoiseAndScratches>().enabled);
		Assert.True(cam.GetComponent<CameraMotionBlur>().enabled);
	}

	[Fact]
	public void FadeDirectionFadesTheEffectsInAndOut()
	{
		CameraEffectController.FadeDirection = 1;
		Engine.Frames(150);
		Assert.Equal(1300f, cam.GetComponent<Vortex>().angle);
		Assert.Equal(1f, cam.GetComponent<ScreenOverlay>().intensity);
		// After 150 frames of fade-in the blur is 0.8 plus 149 sixtieths, about 3.283. The vortex
		// angle has reached 1300 and the overlay intensity 1.
		Assert.Equal(0.8f + 149 / 60f, cam.GetComponent<MotionBlur>().blurAmount, 3);
		CameraEffectController.FadeDirection = 0;
		// Fading out, 10 frames take the angle from 1300 to 1000 (30 a frame) and the intensity
		// from 1 to 0.9. Both are at 0 by 140 frames later.
		Engine.Frames(10);
		Assert.Equal(1000f, cam.GetComponent<Vortex>().angle);
		Assert.Equal(0.9f, cam.GetComponent<ScreenOverlay>().intensity, 3);
		Engine.Frames(140);
		Assert.Equal(0f, cam.GetComponent<Vortex>().angle);
		Assert.Equal(0f, cam.GetComponent<ScreenOverlay>().intensity);
	}

	[Fact]
	public void OverlayShowsTheDayOrTheNightImage()
	{
		var effects = cam.GetComponent<CameraEffectController>();
		// yoru_stay selects image2 and asa_stay selects image1. Assert.Same requires the same
		// texture object, not just an equal one.
		yoru.yoru_stay = 1;
		Engine.Frame();
		Assert.Same(effects.image2, cam.GetComponent<ScreenOverlay>().texture);
		yoru.yoru_stay = 0;
		asa.asa_stay = 1;
		Engine.Frame();
		Assert.Same(effects.image1, cam.GetComponent<ScreenOverlay>().texture);
	}
}
