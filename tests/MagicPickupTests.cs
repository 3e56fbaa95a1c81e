/*
 * Tests of how hitting the ability1 pick-up in each form selects magic, and of how sp values
 * drain, refill and show on the HUD. A fresh stage is loaded per test. Hit places the pick-up in
 * front of the player and swings at it. The checks then read static Playermove flags, sp values,
 * the e_zimagic text and the sp_huku slider.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Magic pick-up and the SP meter.
public class MagicPickupTests
{
	readonly Playermove player = FreshStage.Load().GetComponent<Playermove>();
	/// <summary>
	/// The pick-up is looked up once. After it breaks, GameObject.Find returns null for it.
	/// </summary>
	readonly GameObject ability = GameObject.Find("ability1");

	// A swing at the pick-up set in front of the player: Attack_Start opens the attack area.
	void Hit()
	{
		ability.transform.position = new Vector3(0, 1, 1.5f);
		player.SendMessage("Attack_Start");
		// Two frames pass between Attack_Start and Attack_End, so the contact happens while the
		// attack area is open.
		Engine.Frames(2);
		player.SendMessage("Attack_End");
	}

	[Fact]
	public void SecondFormHitSelectsTheMagicAndTheEmptyMeterEndsIt()
	{
		player.SendMessage("Change1_Start");
		Hit();
		Engine.Frame();
		Text magic = GameObject.Find("e_zimagic").GetComponent<Text>();
		Assert.Equal(1, Playermove.magic1);
		Assert.Equal("Horming", magic.text);
		Assert.Equal(30f, sp._sp);
		// From 30 the slider falls to 15 over 300 frames, 0.05 a frame, which matches spp 3 spread
		// over 60 frames. It is near 0 after 600 frames. Within 30 more frames, magic1 ends, the
		// slider is back at 30 and the text reads Throw.
		sp.spp = 3;
		Engine.Frames(300);
		Slider slider = GameObject.Find("sp_huku").GetComponent<Slider>();
		Assert.Equal(15f, slider.value, 2);
		Engine.Frames(300);
		Assert.InRange(sp._sp, 0f, 0.2f);
		Assert.Equal(sp._sp, slider.value);
		Assert.Equal(1, Playermove.magic1);
		Engine.Frames(30);
		Assert.Equal(0, Playermove.magic1);
		Assert.Equal(30f, slider.value);
		Assert.Equal("Throw", magic.text);
	}

	[Fact]
	public void FirstFormHitShakesTheCameraAndBreaksThePickUp()
	{
		// Without Change1_Start the hit selects nothing. The camera offset is set to 0.05 for
		// about 15 frames, the body turns red, and the pick-up is gone by then.
		Hit();
		Assert.Equal(0, Playermove.magic1);
		Assert.Equal(0.05f, FollowCamera.offset.x);
		Assert.Equal(Color.red, ability.transform.FindChild("body").GetComponent<Renderer>().material.color);
		Engine.Frames(15);
		Assert.Equal(0f, FollowCamera.offset.x);
		Assert.Null(GameObject.Find("ability1"));
	}

	[Fact]
	public void CastWallMagicHoldsTillADodgeEmptiesTheMeter()
	{
		// After 30 frames, cast magic7 has scaled the player to (40, 1, 40), moved it about 5
		// along x, widened the field of view to 90 and used about 2 of the 30.
		player.SendMessage("Change1_Start");
		Playermove.magic7 = 1;
		player.SendMessage("Magic_Start");
		Engine.Frames(30);
		Assert.Equal(new Vector3(40, 1, 40), player.transform.localScale);
		Assert.InRange(player.transform.position.x, 4.9f, 5.1f);
		Assert.Equal(90f, Camera.main.fieldOfView);
		Assert.InRange(sp._sp, 27.9f, 28.1f);
		// A dodge with only 3 left should end magic7 in one frame, refill to 30 and restore scale
		// (10, 10, 10) and a field of view of 60.
		sp._sp = 3;
		player.SendMessage("StartKaihiHit");
		Engine.Frame();
		Assert.Equal(0, Playermove.magic7);
		Assert.Equal(30f, sp._sp);
		Assert.Equal(new Vector3(10, 10, 10), player.transform.localScale);
		Assert.Equal(60f, Camera.main.fieldOfView);
	}
}
