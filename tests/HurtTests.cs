/*
 * Checks the player taking damage and dying. Enemy weapon scripts are swung onto the player with
 * Swing. The asserts follow both HP statics, the Damage and Down animator flags, the body colour,
 * the time scale, and the stage restart. Each test starts from a fresh stage 1-1 with 60 HP on
 * both bars.
 */
using UnityEngine;
using Xunit;

// The player hurt and dying.
public class HurtTests
{
	readonly GameObject player;
	readonly Animator anim;

	public HurtTests()
	{
		player = FreshStage.Load();
		anim = player.GetComponent<Animator>();
		Playermove.hissatu_ht = 0;
	}

	Color Body => player.transform.FindChild("P_body").GetComponent<Renderer>().material.color;

	// An enemy weapon, armed after its first frame, then swung onto the player.
	GameObject Swing<T>() where T : Component
	{
		// The weapon spends its first frame 30 units away. It is then moved onto the player, and
		// the second frame is the hit.
		GameObject weapon = Stage.Box("weapon", new Vector3(0, 1, 30), new Vector3(1, 1, 1), true);
		weapon.AddComponent<T>();
		Engine.Frame();
		weapon.transform.position = player.transform.position;
		Engine.Frame();
		return weapon;
	}

	[Fact]
	public void AnAttackeHitCosts25OnBothBarsAndRearmsAfter08Seconds()
	{
		GameObject weapon = Swing<dame>();
		// 60 - 25 = 35 on both bars; the Damage flag and red body last until 30 frames later, when
		// the body turns gray.
		Assert.Equal(35, PlayerHPBar.player_hp, 1);
		Assert.Equal(35, PlayerHPBar2.player_hp_2sou);
		Assert.True(anim.GetBool("Damage"));
		Assert.Equal(Color.red, Body);
		Engine.Frames(30);
		Assert.False(anim.GetBool("Damage"));
		Assert.Equal(Color.gray, Body);
		weapon.transform.position = new Vector3(0, 1, 30);
		Engine.Frame();
		weapon.transform.position = player.transform.position;
		Engine.Frame();
		// Touching again right after recovery deals nothing.
		Assert.Equal(35, PlayerHPBar2.player_hp_2sou);
		weapon.transform.position = new Vector3(0, 1, 30);
		Engine.Frames(20);
		weapon.transform.position = player.transform.position;
		Engine.Frame();
		// After 20 frames away, the weapon hits again for 25 more: 35 to 10.
		Assert.Equal(10, PlayerHPBar2.player_hp_2sou);
	}

	[Fact]
	public void AHitWhileDodgingOnLayer16CostsNoHPButAddsStockInSlowMotion()
	{
		player.layer = 16;
		Playermove.hissatu = 1;
		Swing<dame>();
		// On layer 16 the hit costs no HP, raises hissatu from 1 to 2 and drops timeScale to 0.1
		// until 31 frames later.
		Assert.Equal(60, PlayerHPBar.player_hp);
		Assert.Equal(60, PlayerHPBar2.player_hp_2sou);
		Assert.Equal(2, Playermove.hissatu);
		Assert.Equal(0.1f, Time.timeScale);
		Engine.Frames(31);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void AnEnemyattackHitThroughDamageP2Costs25HP()
	{
		var p2 = player.AddComponent<Damage_p2>();
		p2._child1 = player.transform.FindChild("P_body").gameObject;
		p2._child2 = player;
		p2.hitEffect = Engine.Prefab("fx");
		Swing<dame2>();
		Assert.Equal(35, PlayerHPBar.player_hp, 1);
		// Through Damage_p2 only the first bar drops by 25; the second stays at 60.
		Assert.Equal(60, PlayerHPBar2.player_hp_2sou);
		Assert.True(anim.GetBool("Damage"));
		Assert.Equal(Color.red, Body);
	}

	[Fact]
	public void EnemyAttackArea1EventsArmTheBladeAndKnockTheEnemyBack()
	{
		var enemy = new GameObject("swordsman");
		enemy.transform.position = new Vector3(20, 1, 20);
		enemy.AddComponent<CharacterController>();
		var area = enemy.AddComponent<EnemyAttackArea1>();
		area._child = Stage.Box("blade", new Vector3(20, 1, 21), new Vector3(1, 1, 1), true, enemy.transform);
		Engine.Frame();
		// The blade sits on layer 18 while idle and on layer 11 between the start and end events.
		Assert.Equal(18, area._child.layer);
		area.SendMessage("Enemyattack1_Start");
		Assert.Equal(11, area._child.layer);
		area.SendMessage("Enemyattack1_End");
		Assert.Equal(18, area._child.layer);
		area.SendMessage("Enemyback_Start");
		Engine.Frames(6);
		area.SendMessage("Enemyback_End");
		Engine.Frames(6);
		// The knock-back events move the enemy one unit on x and z, from (20,1,20) to (19,1,19).
		FreshStage.Near(new Vector3(19, 1, 19), enemy.transform.position);
	}

	[Fact]
	public void ADeathInASpecialAttackUnderAGravityMagicRestartsInNormalGravityAndTime()
	{
		Playermove.magic6 = 1;
		Engine.Frame();
		player.transform.SendMessage("Hissatu_Start");
		PlayerHPBar.player_hp = 0;
		Engine.Frames(1000);
		Assert.NotSame(player, GameObject.Find("Player"));
		// Dying with magic6 on during Hissatu restarts with magic6 cleared, gravity 2, h_muki,
		// c_hhanten and monokuro at 0, and timeScale 1.
		Assert.Equal((0, 2, 0, 0, 0), (Playermove.magic6, Playermove.gravity, Playermove.h_muki, FollowCamera.c_hhanten, Playermove.monokuro));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void AtZeroHPThePlayerGoesDownAndTheStageRestartsAtHalfHPKeepingTheHealStock()
	{
		Playermove.heal_1 = 1;
		PlayerHPBar.player_hp = 0;
		Engine.Frame();
		Assert.True(anim.GetBool("Down"));
		Engine.Frames(20);
		// Down is set on the frame HP reaches 0 and cleared 20 frames later, with the follow
		// camera off and the same Player still in place.
		Assert.False(anim.GetBool("Down"));
		Assert.False(GameObject.Find("Main Camera").GetComponent<FollowCamera>().enabled);
		Assert.Same(player, GameObject.Find("Player"));
		Engine.Frames(80);
		Assert.NotSame(player, GameObject.Find("Player"));
		// 80 frames later the stage has restarted with 30 HP on both bars, heal_1 is still 1 and
		// hpd is 1, dropping to 0 within 20 more frames.
		Assert.Equal(30, PlayerHPBar.player_hp);
		Assert.Equal(30, PlayerHPBar2.player_hp_2sou);
		Assert.Equal(1, Playermove.heal_1);
		Assert.Equal(1, PlayerHPBar.hpd);
		Engine.Frames(20);
		Assert.Equal(0, PlayerHPBar.hpd);
	}
}
