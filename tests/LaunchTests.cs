/*
 * Tests of zones that launch, bounce or hold the player. Each test loads a fresh stage through the
 * field initializer and places a trigger box with one zone component. It then steps frames and
 * checks the player's position and static Playermove values such as gravity. Because those values
 * are static and shared, the tests run one at a time, as set by the assembly attribute in
 * TitleTests.
 */
using UnityEngine;
using Xunit;

// Launch and bounce.
public class LaunchTests
{
	/// <summary>
	/// xUnit builds a new instance for every test, so each test gets its own freshly loaded stage
	/// and player.
	/// </summary>
	readonly Playermove player = FreshStage.Load().GetComponent<Playermove>();

	/// <summary>
	/// Builds a 2-unit box named after the zone type, with the same true flag every zone box here
	/// uses, and adds the component. The object is returned so callers can reach the component, as
	/// with ba_hassha's ob.
	/// </summary>
	GameObject Zone<T>(Vector3 at) where T : Component
	{
		GameObject zone = Stage.Box(typeof(T).Name, at, new Vector3(2, 2, 2), true);
		zone.AddComponent<T>();
		return zone;
	}

	[Fact]
	public void JumpPadLiftsThePlayerForHalfASecondEachTimeItLands()
	{
		// The assertions expect the stage's jump pad at this spot. The 30-frame steps stand for
		// the half second in the test name: one rise to about y 5, then one fall back to near the
		// ground.
		player.transform.position = new Vector3(-6, 0, 6);
		Engine.Frame();
		Assert.Equal(1, Playermove.gravity);
		// After 30 frames the player should be near the top of the lift with gravity 2. After 30
		// more it should be back near the ground with gravity 1, which shows the pad fires again
		// on each landing.
		Engine.Frames(30);
		Assert.InRange(player.transform.position.y, 5f, 5.2f);
		Assert.Equal(2, Playermove.gravity);
		Engine.Frames(30);
		Assert.InRange(player.transform.position.y, 0.3f, 0.7f);
		Assert.Equal(1, Playermove.gravity);
	}

	[Fact]
	public void LaunchersThrowThePlayerForwardAndGiveGravityBack()
	{
		// The box at (0, 1, 0) encloses the player's start. Within 31 frames the player has been
		// thrown about 10 units along +z, with t_mae cleared.
		Zone<hassha_dai>(new Vector3(0, 1, 0));
		Engine.Frames(31);
		Assert.InRange(player.transform.position.z, 9.5f, 10.5f);
		Assert.Equal(2, Playermove.gravity);
		Assert.Equal(0, Playermove.t_mae);
		// The latch collider starts disabled. ba_hassha should leave it off through the first 60
		// frames and turn it back on, together with gravity 2, by frame 121.
		var latch = Stage.Box("latch", new Vector3(50, 0, 0), new Vector3(1, 1, 1)).GetComponent<BoxCollider>();
		latch.enabled = false;
		player.transform.position = new Vector3(30, 1, 0);
		Zone<ba_hassha>(player.transform.position).GetComponent<ba_hassha>().ob = latch.gameObject;
		Engine.Frames(60);
		Assert.Equal(1, Playermove.gravity);
		Assert.False(latch.enabled);
		Engine.Frames(61);
		Assert.Equal(2, Playermove.gravity);
		Assert.True(latch.enabled);
	}

	[Fact]
	public void BounceZoneThrowsThePlayerUpTillHalfASecondAfterItLeaves()
	{
		// The box spans y 0 to 20. Two frames in, gravity is already 4. After 40 more the player
		// is about one unit above the top, and gravity stays 4 for 28 more frames but has dropped
		// to 2 within the next 4.
		Stage.Box("bounds", new Vector3(0, 10, 0), new Vector3(2, 20, 2), true).AddComponent<bounds>();
		Engine.Frames(2);
		Assert.Equal(4, Playermove.gravity);
		Assert.True(Playermove.i_ds > 1);
		Engine.Frames(40);
		Assert.InRange(player.transform.position.y, 20.5f, 21.5f);
		Assert.Equal(4, Playermove.gravity);
		Engine.Frames(28);
		Assert.Equal(4, Playermove.gravity);
		Engine.Frames(4);
		Assert.Equal(2, Playermove.gravity);
	}

	[Fact]
	public void StickZoneHoldsThePlayerAndTheReleaseZoneLetsGo()
	{
		// The zone is centred on the player so the player starts inside it. The height read after
		// one frame must not change over the next 30.
		player.transform.position = new Vector3(0, 5, 0);
		Zone<harituki>(player.transform.position);
		Engine.Frame();
		float y = player.transform.position.y;
		Engine.Frames(30);
		Assert.Equal(y, player.transform.position.y);
		// Placing the release zone at the held spot should restore gravity 2 within two frames,
		// and the player then drops below the held height.
		Zone<harituki_kaijo>(player.transform.position);
		Engine.Frames(2);
		Assert.Equal(2, Playermove.gravity);
		Assert.True(player.transform.position.y < y);
	}

	[Fact]
	public void AnythingInTheOpenZonesLetsTheJumpOrBlocksIt()
	{
		// The player is at the origin, so it is the crate, placed in both overlapping zones, that
		// the two zones react to.
		Zone<JumpAllowZone>(new Vector3(20, 1, 0));
		Zone<b_j>(new Vector3(20, 1, 0));
		Stage.Box("crate", new Vector3(20, 1, 0), new Vector3(1, 1, 1));
		Engine.Frames(2);
		Assert.Equal(1, Playermove.tobu);
		Assert.True(Playermove.i_ds > 1);
	}
}
