/*
 * Drives a fresh stage's player with button presses and animation events, then reads animator
 * flags, HP, SP, layer, time scale and spawned objects. Static counters such as Playermove.hissatu
 * or magic1 are written directly to reach a case.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

// Player actions.
public class ActionTests
{
	readonly GameObject player;
	readonly Animator anim;

	public ActionTests()
	{
		player = FreshStage.Load();
		anim = player.GetComponent<Animator>();
	}

	/// <summary>
	/// A name that parses as a KeyCode is held as a key, any other as a virtual button; it is down
	/// for one frame and up for the next, so each call runs two frames.
	/// </summary>
	static void Press(string button)
	{
		if (Enum.TryParse(button, out KeyCode key)) Input.SetKey(key, true);
		else CrossPlatformInputManager.SetButtonDown(button);
		Engine.Frame();
		Input.Reset();
		CrossPlatformInputManager.SetButtonUp(button);
		Engine.Frame();
	}

	/// <summary>
	/// Plays the part of an animation event, reaching every component on the Animator's object.
	/// </summary>
	void Event(string name) => anim.SendMessage(name);

	[Fact]
	public void AttackingSwingsAndAttackStartOpensTheHitAreaForFiveHP()
	{
		Press("Attacking");
		Assert.True(anim.GetBool("Attack"));
		Event("Attack_Start");
		Engine.Frame();
		// Attack_Start costs 5 HP, 60 to 55; the third argument is decimal precision.
		Assert.Equal(55, PlayerHPBar.player_hp, 1);
		Assert.True(GameObject.Find("AttackArea").GetComponent<Collider>().enabled);
		Event("Attack_End");
		Engine.Frame();
		Assert.False(GameObject.Find("AttackArea").GetComponent<Collider>().enabled);
	}

	[Fact]
	public void TheSecondFormPaysSPForAttacksAndDodges()
	{
		Press("Change");
		Assert.True(anim.GetBool("Change"));
		Event("Change1_Start");
		Engine.Frame();
		Assert.True(anim.GetBool("Ura"));
		Event("Attack_Start");
		Event("StartKaihiHit");
		// In the Ura form the attack and dodge are paid from sp._sp instead, leaving HP at 60.
		Assert.Equal(24, sp._sp);
		Assert.Equal(60, PlayerHPBar.player_hp);
		Event("Change2_Start");
		Event("Attack_Start");
		Engine.Frame();
		Assert.True(anim.GetBool("Omote"));
		Assert.Equal(55, PlayerHPBar.player_hp, 1);
	}

	[Fact]
	public void KaihingDodgesOnLayer16ForFiveHP()
	{
		Press("Kaihing");
		Assert.True(anim.GetBool("Kaihi"));
		Event("StartKaihiHit");
		Assert.Equal(16, player.layer);
		Assert.Equal(55, PlayerHPBar.player_hp);
		Event("EndKaihiHit");
		Assert.Equal(13, player.layer);
	}

	[Fact]
	public void AtStock7AnAirborneAttackIsTheSlowMotionSpecial()
	{
		player.transform.position = new Vector3(0, 10, 0);
		Playermove.hissatu = 6;
		Press("Attacking");
		Assert.True(anim.GetBool("Attack"));
		Assert.False(anim.GetBool("Hissatu"));
		Engine.Frames(60);
		player.transform.position = new Vector3(0, 10, 0);
		Playermove.hissatu = 7;
		Press("Attacking");
		Assert.True(anim.GetBool("Hissatu"));
		Event("Hissatu_Start");
		// The special slows time to a tenth and costs 10 HP; its end restores the scale and
		// empties the stock.
		Assert.Equal(0.1f, Time.timeScale);
		Assert.Equal(50, PlayerHPBar.player_hp, 0);
		Event("Hissatu_End");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, Playermove.hissatu);
	}

	[Fact]
	public void HealAlpha1AndButton5SetHPTo60ThreeTimesASecondApart()
	{
		void Heal(string button, float hp)
		{
			PlayerHPBar.player_hp = 20;
			Press(button);
			Assert.Equal(hp, PlayerHPBar.player_hp, 0);
		}
		// Each Press runs two frames, so an Alpha1 press 32 frames after a heal is refused and one
		// 64 frames after heals; the fifth press fails after three heals.
		Heal("heal", 60);
		Engine.Frames(30);
		Heal("Alpha1", 20);
		Engine.Frames(30);
		Heal("Alpha1", 60);
		Engine.Frames(60);
		Heal("Joystick1Button5", 60);
		Engine.Frames(60);
		Heal("heal", 20);
	}

	[Fact]
	public void AMagic3CastHealsWhileHealsAreLeftAndThenEnds()
	{
		Text stock = GameObject.Find("heal_zihyouji").GetComponent<Text>();
		Playermove.magic3 = 1;
		PlayerHPBar.player_hp = 20;
		Event("Magic_Start");
		Engine.Frame();
		Assert.Equal(60, PlayerHPBar.player_hp, 0);
		Assert.Equal((" 2", Color.green), (stock.text, stock.color));
		Engine.Frames(61);
		Assert.Equal(0, Playermove.magic3);
		Playermove.magic3 = 1;
		Playermove.heal_1 = 0;
		PlayerHPBar.player_hp = 20;
		Event("Magic_Start");
		Engine.Frame();
		Assert.Equal(20, PlayerHPBar.player_hp, 0);
		Assert.Equal((" 0", Color.red), (stock.text, stock.color));
	}

	[Fact]
	public void OCancelsASingleMagicAndKaijoCancelsMagic1And2()
	{
		Text shown = GameObject.Find("e_zimagic").GetComponent<Text>();
		Playermove.magic1 = Playermove.magic2 = 1;
		Press("O");
		Assert.Equal((1, 1), (Playermove.magic1, Playermove.magic2));
		Press("kaijo");
		Assert.Equal((0, 0), (Playermove.magic1, Playermove.magic2));
		Playermove.magic4 = 1;
		Press("O");
		Assert.Equal(0, Playermove.magic4);
		Assert.Equal("Throw", shown.text);
	}

	[Fact]
	public void Toujou1AppearsBehindThePlayerAt100SecondsThenEvery70()
	{
		// 999 frames of 0.1 s reach 99.9 s with no spawn, and the frame at 100 s spawns one 10
		// behind the player; renamed, it leaves room to see that 169.9 s has no new clone and
		// 170.1 s has.
		Engine.Frames(999, 0.1f);
		Assert.Null(GameObject.Find("toujou1(Clone)"));
		Engine.Frame(0.1f);
		GameObject first = GameObject.Find("toujou1(Clone)");
		FreshStage.Near(new Vector3(0, 0, -10), first.transform.position);
		first.name = "first";
		Engine.Frames(699, 0.1f);
		Assert.Null(GameObject.Find("toujou1(Clone)"));
		Engine.Frames(2, 0.1f);
		Assert.NotNull(GameObject.Find("toujou1(Clone)"));
	}
}
