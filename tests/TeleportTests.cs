/*
 * Tests of teleport zones on the built stage. The constructor zeroes shared statics, builds the
 * stage, finds the player and runs a frame. Each test places zones with Spot markers as
 * destinations or targets. It checks the player's x and z, facing and movement flags, and whether
 * a zone fires only once.
 */
using UnityEngine;
using Xunit;

// Teleports (PlayerTeleporter, basho, basho1, ikuu) on stage 1-1.
public class TeleportTests
{
	readonly GameObject player;

	public TeleportTests()
	{
		Engine.Reset();
		PlayerHPBar.hpd = 0;
		Playermove.gravity = 0; Playermove.muki_kaiten = 0; Playermove.gr = 0; Playermove.t_mae = 0;
		Stage.Build();
		player = GameObject.Find("Player");
		// This frame lets the built stage settle before zones are added.
		Engine.Frame();
	}

	static GameObject Spot(float x, float z) => new GameObject("spot") { transform = { position = new Vector3(x, 0, z) } };

	[Fact]
	public void PlayerTeleporterMovesThePlayerToItsDestination()
	{
		// The box encloses the player. Only x and z are compared with the destination, not y.
		Stage.Box("tele", new Vector3(0, 1, 0), new Vector3(2, 2, 2), true).AddComponent<PlayerTeleporter>().Destination = Spot(30, -30);
		Engine.Frames(2);
		Assert.Equal(30, player.transform.position.x, 2);
		Assert.Equal(-30, player.transform.position.z, 2);
	}

	[Fact]
	public void OnlyThePlayerFiresPlayerTeleporterButAnythingFiresIkuu()
	{
		// A crate alone in a PlayerTeleporter leaves the player at x 0. An ikuu box at the same
		// spot then moves the player to (-30, 30) on the crate's contact.
		Stage.Box("crate", new Vector3(40, 1, 0), new Vector3(1, 1, 1));
		Stage.Box("tele", new Vector3(40, 1, 0), new Vector3(2, 2, 2), true).AddComponent<PlayerTeleporter>().Destination = Spot(30, -30);
		Engine.Frames(2);
		Assert.Equal(0, player.transform.position.x, 2);

		Stage.Box("ikuu", new Vector3(40, 1, 0), new Vector3(2, 2, 2), true).AddComponent<ikuu>().ob = Spot(-30, 30);
		Engine.Frames(2);
		Assert.Equal(-30, player.transform.position.x, 2);
		Assert.Equal(30, player.transform.position.z, 2);
	}

	[Fact]
	public void BashoFiresOnceAndLocksMovementForHalfASecond()
	{
		// t_mae starts at 2 so that clearing it to 0 can be seen. One frame moves the player, sets
		// idoo 1 and gravity 2 and disables the zone's collider. idoo is back to 0 after 30
		// frames.
		Playermove.t_mae = 2;
		GameObject zone = Stage.Box("basho", new Vector3(0, 1, 0), new Vector3(2, 2, 2), true);
		zone.AddComponent<basho>().ob = Spot(20, 20);
		Engine.Frame();
		Assert.Equal(20, player.transform.position.x, 2);
		Assert.Equal(20, player.transform.position.z, 2);
		Assert.Equal(1, Playermove.idoo);
		Assert.Equal(0, Playermove.t_mae);
		Assert.Equal(2, Playermove.gravity);
		Assert.False(zone.GetComponent<BoxCollider>().enabled);
		Engine.Frames(30);
		Assert.Equal(0, Playermove.idoo);

		// With the collider off, the player can stand in the zone again without being moved.
		player.transform.position = new Vector3(0, 1, 0);
		Engine.Frames(2);
		Assert.Equal(0, player.transform.position.x, 2);
		Assert.Equal(0, player.transform.position.z, 2);
	}

	[Fact]
	public void Basho1TurnsOnlyThePlayerToFaceItsTarget()
	{
		Transform target = Spot(10, 0).transform;
		Stage.Box("crate", new Vector3(40, 1, 0), new Vector3(1, 1, 1));
		// The crate in the first basho1 leaves the player facing +z. A second basho1 on the player
		// turns it toward the target at (10, 0, 0), facing +x, and sets i_ds and i_m above 0.9.
		Stage.Box("b1", new Vector3(40, 1, 0), new Vector3(2, 2, 2), true).AddComponent<basho1>().target = target;
		Engine.Frames(2);
		Assert.Equal(1, player.transform.forward.z, 3);

		Stage.Box("b1", new Vector3(0, 1, 0), new Vector3(2, 2, 2), true).AddComponent<basho1>().target = target;
		Engine.Frames(2);
		Assert.Equal(1, player.transform.forward.x, 3);
		Assert.True(Playermove.i_ds > 0.9f && Playermove.i_m > 0.9f);
	}
}
