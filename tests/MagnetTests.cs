/*
 * Tests of pole zones and magnets acting on the player through static Playermove values. Enter
 * drops a zone of a given type on the player and lets two frames run. The tests combine a pole
 * zone with a magnet zone, or cast magic12 twice, and check gravity, position and the pole flags.
 */
using System;
using UnityEngine;
using Xunit;

// Magnets.
public class MagnetTests
{
	readonly Playermove player = FreshStage.Load().GetComponent<Playermove>();

	void Enter(Type script)
	{
		GameObject zone = Stage.Box(script.Name, player.transform.position, new Vector3(2, 2, 2), true);
		// The zone type arrives as a runtime Type from InlineData, so GameObject's parameterless
		// generic AddComponent is bound to it through reflection.
		typeof(GameObject).GetMethod("AddComponent", Type.EmptyTypes).MakeGenericMethod(script).Invoke(zone, null);
		Engine.Frames(2);
	}

	[Fact]
	public void PoleZoneThenMagnetPullThePlayerSideways()
	{
		Enter(typeof(S_change));
		// The S_change zone sets N_zi, not S_zi. The N_zishaku magnet then sets gravity 6 and
		// moves the player about 5 units toward -x within 30 frames.
		Assert.Equal(1, Playermove.N_zi);
		Enter(typeof(N_zishaku));
		Engine.Frames(30);
		Assert.Equal(6, Playermove.gravity);
		Assert.InRange(player.transform.position.x, -5.4f, -4.9f);
	}

	[Theory]
	[InlineData(typeof(S_change), typeof(S_zishaku), 5)]
	[InlineData(typeof(N_change), typeof(N_zishaku), 5)]
	[InlineData(typeof(N_change), typeof(S_zishaku), 6)]
	[InlineData(typeof(Z_change), typeof(S_zishaku), 2)]
	public void EachPoleMeetsEachMagnet(Type pole, Type magnet, int gravity)
	{
		// Each row starts from SN_zishaku 1 and gravity 2. Poles that match the magnet give 5,
		// opposite poles give 6, and Z_change leaves gravity at 2.
		Playermove.SN_zishaku = 1;
		Playermove.gravity = 2;
		Enter(pole);
		Enter(magnet);
		Assert.Equal(gravity, Playermove.gravity);
	}

	[Fact]
	public void MagnetCastsTakeTurnsBetweenThePoles()
	{
		Playermove.magic12 = 1;
		player.SendMessage("Magic_Start");
		// The first cast sets N_zi and spp 6. The second switches to S_zi and clears N_zi.
		Engine.Frames(7);
		Assert.Equal(1, Playermove.N_zi);
		Assert.Equal(6f, sp.spp);
		player.SendMessage("Magic_Start");
		Engine.Frames(7);
		Assert.Equal(1, Playermove.S_zi);
		Assert.Equal(0, Playermove.N_zi);
	}
}
