/*
 * Checks the zones that turn gravity. Each test places a 2×2×2 box carrying one zone script, given
 * as a Type. It then asserts on Playermove's floor, gravity and wall statics,
 * FollowCamera.c_hhanten, the player's scale and the camera's field of view.
 */
using System;
using UnityEngine;
using Xunit;

// Gravity zones.
public class GravityZoneTests
{
	public GravityZoneTests() => FreshStage.Reset();

	static GameObject Zone(Type script, Vector3 at)
	{
		GameObject zone = Stage.Box(script.Name, at, new Vector3(2, 2, 2), true);
		// AddComponent<T> is called through reflection because the script type is known only at
		// run time, from the Theory rows.
		typeof(GameObject).GetMethod("AddComponent", Type.EmptyTypes).MakeGenericMethod(script).Invoke(zone, null);
		return zone;
	}

	[Fact]
	public void RightWallZoneTurnsThePlayerOntoTheWallAndTheBackZoneRights()
	{
		Playermove player = FreshStage.Load().GetComponent<Playermove>();
		Zone(typeof(migihanten), new Vector3(0, 1, 0));
		Engine.Frames(2);
		// On the right-wall zone the player is rescaled to (40,1,40) and the field of view opens
		// to 90.
		Assert.Equal(new Vector3(40, 1, 40), player.transform.localScale);
		Assert.Equal(90f, Camera.main.fieldOfView);
		float x = player.transform.position.x;
		Engine.Frames(30);
		// Over the next 30 frames the player moves 5 units toward -x.
		Assert.Equal(x - 5, player.transform.position.x, 2);
		Zone(typeof(hidarihanten_moto), player.transform.position);
		Engine.Frames(3);
		// The back zone restores scale 10, field of view 60 and gravity 2.
		Assert.Equal(new Vector3(10, 10, 10), player.transform.localScale);
		Assert.Equal(60f, Camera.main.fieldOfView);
		Assert.Equal(2, Playermove.gravity);
	}

	/// <summary>
	/// Each row gives the muki_j, gravity, c_hhanten and hidari_hanntenn values the zone must
	/// leave. The test first sets them to 3 and 9, so any value the zone fails to write shows up.
	/// </summary>
	[Theory]
	[InlineData(typeof(hidarihanten), 1, 5, 1, 1)]
	[InlineData(typeof(migihanten), 2, 6, 2, 2)]
	[InlineData(typeof(migihanten_moto), 2, 6, 2, 2)]
	[InlineData(typeof(uehanten), 3, 7, 3, 0)]
	[InlineData(typeof(maehanten), 4, 8, 4, 4)]
	[InlineData(typeof(usirohanten), 5, 9, 5, 5)]
	[InlineData(typeof(hidarihanten_moto), 0, 2, 0, 0)]
	public void EachZoneSetsItsFloorGravityAndView(Type script, int floor, int gravity, int view, int wall)
	{
		Playermove.gravity = 3;
		Playermove.muki_j = Playermove.hidari_hanntenn = 9;
		FollowCamera.c_hhanten = 9;
		Zone(script, Vector3.zero);
		GameObject player = Stage.Box("Player", Vector3.zero, new Vector3(1, 1, 1));
		player.tag = "Player";
		Engine.Frame();
		// After one frame, every zone but hidarihanten has gravity at 2; the final per-zone values
		// are read a frame later.
		if (script != typeof(hidarihanten))
			Assert.Equal(2, Playermove.gravity);
		Engine.Frame();
		Assert.Equal(new[] { floor, gravity, view }, new[] { Playermove.muki_j, Playermove.gravity, FollowCamera.c_hhanten });
		Assert.Equal(wall, Playermove.hidari_hanntenn);
	}

	[Fact]
	public void OnlyThePlayerTurnsTheZonesSaveTheBareRightWallOne()
	{
		// The zone holds only an Enemy box, and gravity reads 2 after two frames.
		Zone(typeof(maehanten), Vector3.zero);
		Stage.Box("Enemy", Vector3.zero, new Vector3(1, 1, 1));
		Engine.Frames(2);
		Assert.Equal(2, Playermove.gravity);
		// migihanten_moto sets gravity to 6 with no Player in the scene at all.
		Zone(typeof(migihanten_moto), Vector3.zero);
		Engine.Frames(2);
		Assert.Equal(6, Playermove.gravity);
	}
}
