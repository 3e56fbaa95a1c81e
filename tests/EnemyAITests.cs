/*
 * Arms enemies with enemysearch and its search, attack-range and home zones, drives them by moving
 * the player, and reads the static walk state and the range Animator's attack1. The last two tests
 * cover oikakeru_h's modes, switched by the static oi, and a NavMeshAgent following MoveToTarget.
 */
using UnityEngine;
using Xunit;

// The enemy's search, chase, attack and way home; oikakeru_h; MoveToTarget.
public class EnemyAITests
{
	public EnemyAITests()
	{
		Engine.Reset();
		enemysearch.walk = 0;
		AttackArea.Hitenabled = 0;
		PlayerHPBar.hpd = 0; PlayerHPBar.player_hp = 60;
		Playermove.gravity = 0; Playermove.muki_kaiten = 0; Playermove.gr = 0; Playermove.t_mae = 0;
	}

	// The stage's enemy with its search zone, attack range and home spot; returns the range's Animator.
	static Animator Arm(GameObject enemy)
	{
		enemy.AddComponent<enemysearch>();
		Vector3 at = enemy.transform.position;
		Stage.Box("search", at, new Vector3(6, 2, 12), true, enemy.transform).AddComponent<enemy_enter>();
		GameObject range = Stage.Box("range", at, new Vector3(3, 2, 3), true, enemy.transform);
		range.AddComponent<enemy_attack_enter2>();
		Stage.Box("home", at, new Vector3(1, 2, 1), true).AddComponent<moto_enter>();
		return range.AddComponent<Animator>();
	}

	[Fact]
	public void TheEnemyChasesAttacksAndGoesHome()
	{
		Stage.Build();
		Transform player = GameObject.Find("Player").transform, enemy = GameObject.Find("Enemy").transform;
		Animator anim = Arm(enemy.gameObject);
		Engine.Frame();
		// The player steps into the search zone; each of the next 10 frames must shorten the
		// enemy's lead over z = 2, with walk at 1 and x and y kept at 0 and 1.
		player.position = new Vector3(0, 1, 2);
		Engine.Frame();
		float last = 6;
		for (int i = 0; i < 10; i++)
		{
			Engine.Frame();
			float d = enemy.position.z - 2;
			Assert.True(d < last);
			last = d;
		}
		Assert.Equal(1, enemysearch.walk);
		Assert.Equal(new Vector3(0, 1, 0), new Vector3(enemy.position.x, enemy.position.y, 0));

		Engine.Frames(60);
		// Walk 4 with attack1 on: the enemy halts about 2 in front of the player and stays there.
		Assert.Equal(4, enemysearch.walk);
		Assert.True(anim.GetBool("attack1"));
		float stop = enemy.position.z;
		Assert.InRange(stop, 3.8f, 4.1f);
		Engine.Frames(10);
		Assert.Equal(stop, enemy.position.z);

		// Leaving the zone sets walk 2 and clears attack1; on reaching home walk is 0 and the
		// enemy stops near z 7.
		player.position = new Vector3(0, 1, -30);
		Engine.Frames(2);
		Assert.Equal(2, enemysearch.walk);
		Assert.False(anim.GetBool("attack1"));
		Engine.Frames(60);
		Assert.Equal(0, enemysearch.walk);
		stop = enemy.position.z;
		Assert.InRange(stop, 6.9f, 7.2f);
		Engine.Frames(10);
		Assert.Equal(stop, enemy.position.z);
	}

	[Fact]
	public void OnlyThePlayerDrawsTheEnemyOutAndOnlyAnEnemyEndsTheWayHome()
	{
		GameObject enemy = Stage.Box("Enemy", new Vector3(0, 1, 8), new Vector3(1, 2, 1));
		enemy.tag = "Enemy";
		Animator anim = Arm(enemy);
		// A crate inside the search zone draws nothing out; on the way home a crate on the home
		// spot does not end walk 2.
		Stage.Box("crate", new Vector3(0, 1, 7), new Vector3(1, 2, 1));
		Engine.Frames(30);
		Assert.Equal(0, enemysearch.walk);
		Assert.False(anim.GetBool("attack1"));
		Assert.Equal(8, enemy.transform.position.z);

		enemy.transform.position = new Vector3(0, 1, 3);
		enemysearch.walk = 2;
		Stage.Box("crate", new Vector3(0, 1, 8), new Vector3(1, 2, 1));
		Engine.Frames(20);
		Assert.Equal(2, enemysearch.walk);
		Assert.True(enemy.transform.position.z > 4);
	}

	[Fact]
	public void OikakeruHomesInThenChargesThenSinks()
	{
		GameObject player = new GameObject("Player");
		player.transform.position = new Vector3(10, 0, 0);
		Transform chaser = new GameObject("toujou1").AddComponent<oikakeru_h>().transform;
		Engine.Frame();
		Assert.Equal(1, chaser.forward.x, 3);
		// One frame turns the chaser toward the player on +x and moves it 4/60; with oi at 5 it
		// neither turns back nor slows, covering 15 in 60 frames, and at oi −1 it sinks to y −0.5.
		FreshStage.Near(new Vector3(4f / 60, 0, 0), chaser.position);
		player.transform.position = new Vector3(-10, 0, 0);
		oikakeru_h.oi = 5;
		Engine.Frames(60);
		Assert.Equal(1, chaser.forward.x, 3);
		FreshStage.Near(new Vector3(15 + 4f / 60, 0, 0), chaser.position, 0.01f);
		oikakeru_h.oi = -1;
		Engine.Frames(60);
		Assert.Equal(-0.5, chaser.position.y, 2);
	}

	[Fact]
	public void MoveToTargetWalksItsAgentToWhereTheTargetIsNow()
	{
		Transform target = new GameObject("target").transform;
		target.position = new Vector3(10, 0, 0);
		var walker = new GameObject("walker");
		walker.AddComponent<NavMeshAgent>().speed = 6;
		walker.AddComponent<MoveToTarget>().target = target;
		Engine.Frames(61);
		// Speed 6 takes the agent 6 along x in 61 frames; after the target moves it reaches the
		// new place within 120.
		Assert.Equal(6, walker.transform.position.x, 2);
		target.position = new Vector3(6, 0, 10);
		Engine.Frames(120);
		Assert.Equal(target.position, walker.transform.position);
	}
}
