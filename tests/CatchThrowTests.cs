/*
 * Exercises moti_ball2 catching and throwing, the sp meter a held or thrown ball drains, the
 * per-ball and shared gravity switches of ballmove and CharacterMove0, and ball_E_dame breaking.
 * Catch builds the held state the first two tests start from.
 */
using UnityEngine;
using Xunit;

// Catch and throw.
public class CatchThrowTests
{
	readonly Playermove player = FreshStage.Load().GetComponent<Playermove>();
	GameObject hand;
	moti_ball2 ball;

	// A ball in front of the player, in the reach of a "Catch" zone on the player; a throw-magic
	// cast (Magic_Start with no magic selected) in the second form catches it.
	void Catch()
	{
		hand = Stage.Box("hand", new Vector3(0, 1, 1.5f), new Vector3(1, 2, 1), true, player.transform);
		hand.tag = "Catch";
		var aim = new GameObject("aim").transform;
		aim.position = new Vector3(0, 1, 10);
		GameObject go = new GameObject("ball");
		go.transform.position = new Vector3(0, 0.3f, 1.5f);
		go.AddComponent<CharacterController>().radius = 0.25f;
		go.AddComponent<MeshRenderer>();
		ball = go.AddComponent<moti_ball2>();
		ball.target = hand.transform;
		ball.target2 = aim;
		player.SendMessage("Change1_Start");
		// Two frames in the second form without a cast leave the ball free, so the catch below
		// comes from Magic_Start alone.
		Engine.Frames(2);
		Assert.Null(go.transform.parent);
		player.SendMessage("Magic_Start");
		Engine.Frame();
		// The cast parents the ball to the player and snaps it onto the hand zone; 15 frames later
		// it reports stage 1.
		Assert.Equal(player.transform, go.transform.parent);
		Assert.Equal(hand.transform.position, go.transform.position);
		Engine.Frames(15);
		Assert.Equal(1f, ball.CatchStage);
		Assert.Equal(3f, sp.spp);
	}

	[Fact]
	public void CaughtBallIsHeldAndAThrowSendsItInAnArc()
	{
		Catch();
		// Retagging the zone to Throw makes the next cast a throw: the ball is unparented at stage
		// 2, rises 2.5 to 3 and moves about 3 towards the aim in 30 frames, then returns to stage
		// 0.
		hand.tag = "Throw";
		player.SendMessage("Magic_Start");
		Engine.Frames(14);
		Assert.Null(ball.transform.parent);
		Assert.Equal(2f, ball.CatchStage);
		Vector3 from = ball.transform.position;
		Engine.Frames(30);
		Assert.InRange(ball.transform.position.z - from.z, 3f, 3.1f);
		Assert.InRange(ball.transform.position.y - from.y, 2.5f, 3f);
		Engine.Frames(60);
		Assert.Equal(0f, ball.CatchStage);
	}

	[Fact]
	public void HeldBallGoesWhenTheMeterRunsOut()
	{
		Catch();
		// A nearly empty meter drops the ball within one frame and sets idoo; the meter is back
		// near 30 after 13 more.
		sp._sp = 0.01f;
		Engine.Frame();
		Assert.Null(ball.transform.parent);
		Assert.Equal(1, Playermove.idoo);
		Engine.Frames(13);
		Assert.Equal(2f, ball.CatchStage);
		Assert.InRange(sp._sp, 29.9f, 30f);
		Engine.Frames(60);
		Assert.Equal(0f, ball.CatchStage);
	}

	[Fact]
	public void ThrownBallHoldsTheCameraUntilItsMeterRunsOut()
	{
		GameObject prefab = Engine.Prefab("Charaball1");
		prefab.AddComponent<cball1>();
		var thrown = Object.Instantiate(prefab, new Vector3(20, 1, 0), Quaternion.identity);
		Engine.Frames(2);
		Assert.Equal(1f, sp.sp_ball);
		// While the thrown ball lives the camera is held at its x of 20; once it is gone after 610
		// frames the camera is back at x 0 and the meter at 30.
		Assert.Equal(20f, Camera.main.transform.position.x, 3);
		Engine.Frames(610);
		Assert.True(thrown == null);
		Assert.Equal(0f, sp.sp_ball);
		Assert.Equal(30f, sp._sp);
		Assert.Equal(0f, Camera.main.transform.position.x, 3);
	}

	// A ball with its own gravity (ballmove) and one with the shared one (CharacterMove0), at height y.
	static (GameObject own, GameObject shared, ballmove move) Balls(float y)
	{
		GameObject own = new GameObject("own"), shared = new GameObject("shared");
		foreach (GameObject b in new[] { own, shared })
		{
			b.transform.position = new Vector3(b == own ? 5 : -5, y, 0);
			b.AddComponent<CharacterController>();
		}
		shared.AddComponent<CharacterMove0>();
		return (own, shared, own.AddComponent<ballmove>());
	}

	[Fact]
	public void BallsFallTillHeldAndTheSharedHoldPosesThePlayer()
	{
		var (own, shared, move) = Balls(20);
		Engine.Frames(60);
		Assert.InRange(own.transform.position.y, 14.9f, 15.1f);
		Assert.InRange(shared.transform.position.y, 14.9f, 15.1f);
		Assert.False(player.GetComponent<Animator>().GetBool("Motu1"));
		// CharacterMove0.GravityEnabled is static, so clearing it holds the shared ball and poses
		// the player with Motu1, while own keeps falling until its own instance field is cleared.
		CharacterMove0.GravityEnabled = 0;
		Engine.Frames(30);
		Assert.InRange(shared.transform.position.y, 14.9f, 15.1f);
		Assert.True(own.transform.position.y < 12);
		Assert.True(player.GetComponent<Animator>().GetBool("Motu1"));
		move.GravityEnabled = 0;
		float y = own.transform.position.y;
		Engine.Frame();
		Assert.Equal(y, own.transform.position.y);
	}

	[Fact]
	public void ABallThatRestedOnTheGroundFallsFromRestWhenTheGroundGoes()
	{
		GameObject floor = Stage.Box("floor", new Vector3(0, 9.5f, 0), new Vector3(20, 1, 20));
		var (own, shared, _) = Balls(12);
		Engine.Frames(120);
		Object.Destroy(floor);
		Engine.Frames(2);
		// The floor's top is at 10; two frames after it goes both balls have dropped less than
		// 0.01, so neither carried speed built up while resting.
		Assert.InRange(own.transform.position.y, 10.99f, 11f);
		Assert.InRange(shared.transform.position.y, 10.99f, 11f);
	}

	[Fact]
	public void HitBallBreaksAndOnlyTheFirstShowsTheAbilityEffect()
	{
		ball_E_dame.ball_ability = 1;
		GameObject effect = Engine.Prefab("effect");
		var a = new GameObject("a").AddComponent<ball_E_dame>();
		var b = new GameObject("b").AddComponent<ball_E_dame>();
		a.hitEffect = b.hitEffect = effect;
		a.SendMessage("E_Damage");
		GameObject shown = GameObject.Find("effect(Clone)");
		// The object is at the origin, so the effect appears 2 above it; b hits after the effect
		// is used and shows none, and both are gone within 6 frames.
		Assert.Equal(new Vector3(0, 2, 0), shown.transform.position);
		Object.Destroy(shown);
		Engine.Frame();
		b.SendMessage("E_Damage");
		Assert.Null(GameObject.Find("effect(Clone)"));
		Engine.Frames(6);
		Assert.True(a == null && b == null);
	}
}
