/*
 * Spawns DropItem boxes on a built stage and checks the jump, the pickup by the player, each
 * kind's effect and that other touchers leave items alone. State packs the five values a pickup
 * may change: attack_power, player_hp, exp_p, heal_1, heal_2.
 */
using UnityEngine;
using Xunit;

// Dropped items jump up; the player's touch gives the kind's effect, a sound, and removes it.
public class DropItemTests
{
	readonly Transform player;

	public DropItemTests()
	{
		Engine.Reset();
		PlayerHPBar.hpd = 0; PlayerHPBar.player_hp = 20; PlayerHPBar.player_hp2 = 60; PlayerHPBar.player_hp_jojo = 1;
		PlayerHPBar2.player_hp2_2sou = 60;
		Playermove.attack_power = 5; Playermove.heal_2 = 3;
		Playermove.gravity = 0; Playermove.muki_kaiten = 0; Playermove.gr = 0; Playermove.t_mae = 0;
		exp.exp_p = 0;
		Stage.Build();
		player = GameObject.Find("Player").transform;
		Engine.Frame();
		// Set after the first frame, so every test starts with heal_1 at 1 whatever that frame
		// did.
		Playermove.heal_1 = 1;
	}

	static GameObject Item(DropItem.ItemKind kind, Vector3 at)
	{
		GameObject item = Stage.Box("item", at, new Vector3(0.5f, 0.5f, 0.5f), true);
		item.AddComponent<Rigidbody>();
		var drop = item.AddComponent<DropItem>();
		drop.kind = kind;
		drop.itemSeClip = new AudioClip();
		return item;
	}

	static (int, float, float, int, int) State() =>
		(Playermove.attack_power, PlayerHPBar.player_hp, exp.exp_p, Playermove.heal_1, Playermove.heal_2);

	[Fact]
	public void AnItemJumpsUpAndThePlayersTouchTakesItWithASound()
	{
		GameObject item = Item(DropItem.ItemKind.money, new Vector3(10, 1, 0));
		Engine.Frames(10);
		Assert.True(item.transform.position.y > 1.5f);
		item.GetComponent<Rigidbody>().velocity = Vector3.zero;
		item.transform.position = player.position;
		Engine.Frame();
		// A money pickup adds 40 to exp_p and plays a one-shot sound where the player stands.
		Assert.Equal(40, exp.exp_p);
		Assert.True(item == null);
		AudioSource sound = GameObject.Find("One shot audio").GetComponent<AudioSource>();
		Assert.True(sound.isPlaying);
		Assert.Equal(player.position.x, sound.transform.position.x, 3);
	}

	[Fact]
	public void EachKindHasItsOwnEffect()
	{
		// Effects add up across the loop: Attack raises power 5 to 6, Heal sets HP 20 to 60, money
		// adds 40, and level sets heal_1 to 4 and raises heal_2 to 4.
		var expected = new[]
		{
			(DropItem.ItemKind.Attack, (6, 20f, 0f, 1, 3)),
			(DropItem.ItemKind.Heal, (6, 60f, 0f, 1, 3)),
			(DropItem.ItemKind.money, (6, 60f, 40f, 1, 3)),
			(DropItem.ItemKind.level, (6, 60f, 40f, 4, 4)),
		};
		foreach (var (kind, state) in expected)
		{
			GameObject item = Item(kind, player.position);
			Engine.Frame();
			Assert.True(item == null);
			Assert.Equal(state, State());
		}
	}

	[Fact]
	public void AnotherObjectTouchingTheItemLeavesIt()
	{
		GameObject enemy = GameObject.Find("Enemy");
		GameObject item = Item(DropItem.ItemKind.Heal, enemy.transform.position);
		Engine.Frame();
		Assert.True(item != null);
		Assert.Equal((5, 20f, 0f, 1, 3), State());
	}
}
