/*
 * Checks homing. While magic1 is 1, b_suuji zones near the player mark up to three targets into
 * TargetTracker's static slots and colour them red, yellow and blue. A TargetTracker object then
 * flies at the marked targets in turn before coming back. The constructor builds a bare scene with
 * only a camera object and a 1×2×1 Player box.
 */
using UnityEngine;
using Xunit;

// Homing.
public class HomingTests
{
	readonly GameObject player;

	public HomingTests()
	{
		FreshStage.Reset();
		new GameObject("Main Camera");
		player = Stage.Box("Player", new Vector3(0, 1, 0), new Vector3(1, 2, 1));
		player.tag = "Player";
		Playermove.magic1 = 1;
		// mghorming_tuiseki starts at -1; the test that sets it to 0.1 shows that a positive value
		// clears the marks.
		Playermove.mghorming_tuiseki = -1;
	}

	// A target: a body that counts the tracker's arrival, and a zone by the player that marks it.
	static GameObject Target(float x, float z)
	{
		GameObject t = Stage.Box("target", new Vector3(x, 1, z), new Vector3(1, 1, 1), true);
		t.AddComponent<MeshRenderer>();
		t.AddComponent<b_mokuteki>().bmo2 = t;
		// Each target gets its own b_suuji zone at the origin, overlapping the player, with bmo
		// pointing at that target.
		Stage.Box("zone", new Vector3(0, 1, 0), new Vector3(2, 2, 2), true).AddComponent<b_suuji>().bmo = t;
		return t;
	}

	static Color Colour(GameObject t) => t.GetComponent<Renderer>().material.color;

	static void Faces(Transform from, Transform to)
	{
		Vector3 d = to.position - from.position;
		// Compares the unit direction to the target with the tracker's forward vector, to within
		// 0.05.
		FreshStage.Near(d * (1 / d.magnitude), from.forward, 0.05f);
	}

	[Fact]
	public void MarksThreeTargetsAndTheTrackerFliesAtThemInTurn()
	{
		GameObject a = Target(0, 5), b = Target(3, 8), c = Target(-3, 11);
		Engine.Frames(2);
		Assert.Equal(new[] { Color.red, Color.yellow, Color.blue }, new[] { Colour(a), Colour(b), Colour(c) });
		Assert.Equal(c.transform, TargetTracker.b_Target3);
		GameObject tracker = Stage.Box("tracker", new Vector3(0, 1, 1), new Vector3(0.5f, 0.5f, 0.5f), true);
		tracker.AddComponent<TargetTracker>();
		Engine.Frames(90);
		// After 90 frames the tracker has moved on to the second target and faces b. After 300
		// more it has passed all three (SwitchIndex 4) and faces the player.
		Assert.Equal(2, TargetTracker.SwitchIndex);
		Faces(tracker.transform, b.transform);
		Engine.Frames(300);
		Assert.Equal(4, TargetTracker.SwitchIndex);
		Faces(tracker.transform, player.transform);
	}

	[Fact]
	public void WithNoTargetTheTrackerComesBackToTheCamera()
	{
		GameObject tracker = new GameObject("tracker");
		tracker.transform.position = new Vector3(0, 1, 10);
		tracker.AddComponent<TargetTracker>();
		Engine.Frames(41);
		// With no target marked, within 41 frames the tracker reaches the origin, where the bare
		// Main Camera object sits.
		Assert.Equal(new Vector3(0, 0, 0), tracker.transform.position);
	}

	[Fact]
	public void MarksOnlyDuringHomingAndNeverOneTargetTwice()
	{
		Playermove.magic1 = 0;
		GameObject a = Target(0, 5);
		Engine.Frames(3);
		// With magic1 at 0 nothing is marked, even with a's zone touching the player.
		Assert.Null(TargetTracker.b_Target1);
		Playermove.magic1 = 1;
		Engine.Frames(10);
		Assert.Equal(a.transform, TargetTracker.b_Target1);
		Assert.Null(TargetTracker.b_Target2);
		Assert.Equal(Color.red, Colour(a));
		GameObject b = Target(3, 8);
		Engine.Frames(2);
		Assert.Equal(b.transform, TargetTracker.b_Target2);
		// A target already marked is not marked again: b fills slot 2 and slot 3 stays empty,
		// though a's zone still touches the player.
		Assert.Null(TargetTracker.b_Target3);
		Playermove.mghorming_tuiseki = 0.1f;
		GameObject c = Target(-3, 11);
		Engine.Frames(2);
		// With mghorming_tuiseki positive, the new target clears slot 1 instead of filling slot 3.
		Assert.Null(TargetTracker.b_Target1);
	}

	[Fact]
	public void TrackerGoesWithTheMagicAndMarksTurnWhite()
	{
		GameObject a = Target(0, 5);
		Engine.Frames(2);
		var tracker = new GameObject("tracker").AddComponent<TargetTracker>();
		Engine.Frame();
		// spp is 1 while the tracker exists; dropping magic1 destroys the tracker, clears slot 1,
		// sets spp back to 0 and turns the mark white.
		Assert.Equal(1f, sp.spp);
		Playermove.magic1 = 0;
		Engine.Frames(2);
		Assert.True(tracker == null);
		Assert.Null(TargetTracker.b_Target1);
		Assert.Equal(0f, sp.spp);
		Assert.Equal(Color.white, Colour(a));
	}

	[Fact]
	public void ResetZoneClearsTheTargetsAndTheTracker()
	{
		GameObject a = Target(0, 5);
		Engine.Frames(2);
		GameObject tracker = new GameObject("tracker");
		tracker.AddComponent<TargetTracker>();
		Engine.Frame();
		// SwitchIndex is set to 3 so that the reset zone's return to 1 can be seen.
		TargetTracker.SwitchIndex = 3;
		Stage.Box("reset", new Vector3(0, 1, 0), new Vector3(2, 2, 2), true).AddComponent<PlayerTargetReset>().obbr = tracker;
		Engine.Frames(2);
		Assert.Null(TargetTracker.b_Target1);
		Assert.Equal(1, TargetTracker.SwitchIndex);
		Assert.Equal(0, Playermove.magic1);
		Assert.True(tracker == null);
	}
}
