/*
 * Tests of moving, falling, tilting and speed platforms, each driven by frames after Engine.Reset.
 * Helpers build empty marker objects, plain crates and trigger zones with a crate already inside.
 * The zone components get their platforms or targets through public fields. The checks read
 * positions, facing vectors, collider states, and whether an object still exists.
 */
using UnityEngine;
using Xunit;

// Moving, falling, tilting and speed platforms.
public class PlatformTests
{
	public PlatformTests()
	{
		Engine.Reset();
	}

	/// <summary>
	/// A nested object initializer sets the position on the new object's existing transform.
	/// </summary>
	static GameObject At(string name, float x, float y, float z) => new GameObject(name) { transform = { position = new Vector3(x, y, z) } };

	/// <summary>
	/// Crates are made without the true flag the zones use, so they are the solid objects resting
	/// in the zones.
	/// </summary>
	static GameObject Crate(float x) => Stage.Box("crate", new Vector3(x, 0, 0), new Vector3(1, 1, 1));

	// A stay zone with something resting in it.
	static GameObject Zone(float x)
	{
		// The crate is made first, so the zone is occupied from the start.
		Crate(x);
		return Stage.Box("zone", new Vector3(x, 0, 0), new Vector3(2, 2, 2), true);
	}

	[Fact]
	public void MoversRunTheirCycles()
	{
		Transform osc = new GameObject("osc").AddComponent<OscillatingMover>().transform;
		Transform up = new GameObject("jouge").AddComponent<jouge>().transform;
		Transform fwd = new GameObject("maeusiro").AddComponent<maeusiro>().transform;
		Transform spin = new GameObject("kaiten").AddComponent<kaiten>().transform;
		Transform rise = new GameObject("agaru").AddComponent<agaru>().transform;
		// After 240 frames the osc, jouge and maeusiro movers are 40 units out on their axes and
		// are checked back at 0 after 480. kaiten and agaru are checked only at 240.
		Engine.Frames(240);
		Assert.Equal(-40, osc.position.x, 0);
		Assert.Equal(40, up.position.y, 0);
		Assert.Equal(40, fwd.position.z, 0);
		Assert.Equal(0.643, spin.right.y, 2);
		Assert.Equal(0.4, rise.position.y, 3);
		Engine.Frames(240);
		Assert.Equal(0, osc.position.x, 0);
		Assert.Equal(0, up.position.y, 0);
		Assert.Equal(0, fwd.position.z, 0);
	}

	[Fact]
	public void OtiruYuka2FallsAfterASecondThenResetsAndWaits()
	{
		GameObject plat = At("yuka", 0, 5, 0);
		var drop = Stage.Box("zone", Vector3.zero, new Vector3(2, 2, 2), true).AddComponent<otiru_yuka2>();
		// The platform starts at y 5 and ResetTarget sits at (3, 5, 0). The crate stays in the
		// zone for 2 frames and is then taken out.
		drop.Platform = plat;
		drop.ResetTarget = At("home", 3, 5, 0);
		GameObject crate = Crate(0);
		Engine.Frames(2);
		crate.transform.position = new Vector3(20, 0, 0);
		Engine.Frames(55);
		// At frame 57 the platform has not moved. By frame 182 it is below -10, and by frame 307
		// it sits at ResetTarget. It is still there at 427 with the zone empty.
		Assert.Equal(5, plat.transform.position.y, 3);
		Engine.Frames(125);
		Assert.True(plat.transform.position.y < -10);
		Engine.Frames(125);
		Assert.Equal(new Vector3(3, 5, 0), plat.transform.position);
		Engine.Frames(120);
		Assert.Equal(new Vector3(3, 5, 0), plat.transform.position);
	}

	[Fact]
	public void OtiruYukaSinksRisesFallsAndGoes()
	{
		GameObject plat = At("yuka", 0, 5, 0);
		Stage.Box("zone", Vector3.zero, new Vector3(2, 2, 2), true).AddComponent<otiru_yuka>().Platform = plat;
		GameObject crate = Crate(0);
		Engine.Frames(2);
		crate.transform.position = new Vector3(20, 0, 0);
		// The sink shows up within the first 2 frames. The platform is back at 5 by frame 37 and
		// below 4 by frame 97, still present at 282 and destroyed by 342, even though the crate
		// left at frame 2.
		Assert.True(plat.transform.position.y < 4.99f);
		Engine.Frames(35);
		Assert.Equal(5, plat.transform.position.y, 3);
		Engine.Frames(60);
		Assert.True(plat.transform.position.y < 4);
		Engine.Frames(185);
		Assert.True(plat != null);
		Engine.Frames(60);
		Assert.True(plat == null);
	}

	[Fact]
	public void StayZonesCloseTiltAndOpenThings()
	{
		GameObject upper = At("upper", 0, 10, 0), lower = At("lower", 0, 0, 0);
		GameObject boardR = At("boardR", 0, 0, 0), boardL = At("boardL", 0, 0, 0);
		GameObject gate = Stage.Box("gate", new Vector3(50, 0, 0), new Vector3(1, 1, 1));
		// The three zones at x 0, 10 and 20 each get their own crate from Zone. The kuguri zone at
		// 30 gets the separate crate that is later moved.
		var ue = Zone(0).AddComponent<otiru_uesitayuka>();
		ue.UpperPlatform = upper;
		ue.LowerPlatform = lower;
		Zone(10).AddComponent<katamuki_R>().ob = boardR;
		Zone(20).AddComponent<katamuki_l>().ob = boardL;
		Stage.Box("z", new Vector3(30, 0, 0), new Vector3(2, 2, 2), true).AddComponent<kuguri>().ob = gate;
		Stage.Box("z", new Vector3(40, 5, 0), new Vector3(2, 2, 2), true).AddComponent<kuguri_up>().ob = gate;
		GameObject crate = Crate(30);
		// After 61 frames, upper has come down from 10 to 9 and lower has risen from 0 to 1. The
		// boards tilt by equal and opposite amounts, and the shared gate's collider is off.
		Engine.Frames(61);
		Assert.Equal(9, upper.transform.position.y, 2);
		Assert.Equal(1, lower.transform.position.y, 2);
		Assert.Equal(0.105, boardR.transform.forward.y, 3);
		Assert.Equal(-0.105, boardL.transform.forward.y, 3);
		Assert.False(gate.GetComponent<BoxCollider>().enabled);
		// Moving the crate into the kuguri_up zone turns the same gate collider back on within 3
		// frames.
		crate.transform.position = new Vector3(40, 5, 0);
		Engine.Frames(3);
		Assert.True(gate.GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void HayasaupCarriesOnlyThePlayerUntilHayasastop()
	{
		PlayerHPBar.hpd = 0;
		// These statics are zeroed before Stage.Build, as in the other tests that build the stage.
		Playermove.gravity = 0; Playermove.muki_kaiten = 0; Playermove.gr = 0; Playermove.t_mae = 0;
		Stage.Build();
		Transform player = GameObject.Find("Player").transform;
		// A crate alone in a hayasaup zone leaves speed_yuka at 0, which shows only the player
		// triggers it.
		Stage.Box("up", new Vector3(30, 0.5f, 0), new Vector3(2, 1, 2), true).AddComponent<hayasaup>();
		Stage.Box("crate", new Vector3(30, 0.5f, 0), new Vector3(1, 1, 1));
		Engine.Frames(3);
		Assert.Equal(0, Playermove.speed_yuka);
		Stage.Box("up", new Vector3(0, 0.5f, 0), new Vector3(2, 1, 2), true).AddComponent<hayasaup>();
		// The stop box spans z 3 to 5. The player is carried from the origin and should come to
		// rest between z 2.4 and 3.5, with speed_yuka back at 0, and stay there.
		Stage.Box("stop", new Vector3(0, 0.5f, 4), new Vector3(2, 1, 2), true).AddComponent<hayasastop>();
		Engine.Frames(60);
		Assert.Equal(0, Playermove.speed_yuka);
		Assert.InRange(player.position.z, 2.4f, 3.5f);
		Engine.Frames(60);
		Assert.InRange(player.position.z, 2.4f, 3.5f);
	}
}
