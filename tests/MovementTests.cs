/*
 * Tests of player movement driven by Input and CrossPlatformInputManager values set directly by
 * the tests. The constructor loads a fresh stage, turns the follow camera to 90 degrees and runs
 * one frame before each test. The checks then read the player's position, facing and Animator
 * flags.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

// Player movement. The camera is turned to look along +x, where the way is clear.
public class MovementTests
{
	readonly GameObject player;

	public MovementTests()
	{
		player = FreshStage.Load();
		GameObject.Find("Main Camera").GetComponent<FollowCamera>().horizontalAngle = 90;
		// This frame lets the camera angle take effect before any input is applied.
		Engine.Frame();
	}

	[Fact]
	public void TheAxesWalkThePlayerAwayFromTheCameraAndTurnIt()
	{
		// A full forward axis for 60 frames carries the player 5 units along +x, facing +x, with
		// walk set. One frame after the input is cleared, walk is off.
		Input.SetAxis("Vertical", 1);
		Engine.Frames(60);
		FreshStage.Near(new Vector3(5, 0, 0), player.transform.position);
		Assert.Equal(1, player.transform.forward.x, 3);
		Assert.True(player.GetComponent<Animator>().GetBool("walk"));
		Input.Reset();
		Engine.Frame();
		Assert.False(player.GetComponent<Animator>().GetBool("walk"));
	}

	[Fact]
	public void UpsideDownTheForwardAxisWalksThePlayerTowardTheCamera()
	{
		// With h_muki at 3, the same forward input moves the player 5 units toward -x instead.
		Playermove.h_muki = 3;
		Input.SetAxis("Vertical", 1);
		Engine.Frames(60);
		FreshStage.Near(new Vector3(-5, 0, 0), player.transform.position);
	}

	[Fact]
	public void JumpingAndButton1JumpFromTheGround()
	{
		// Each jump press lasts one frame. The second press comes in the air, and 120 frames later
		// the player is back at y 0. Holding joystick button 1 alone then lifts it above 0.5
		// within 20 frames.
		Engine.Frames(10);
		CrossPlatformInputManager.SetButtonDown("Jumping");
		Engine.Frame();
		CrossPlatformInputManager.SetButtonUp("Jumping");
		Engine.Frames(18);
		Assert.True(player.GetComponent<Animator>().GetBool("Jump"));
		Assert.True(player.transform.position.y > 0.5f);
		CrossPlatformInputManager.SetButtonDown("Jumping"); // a second press in the air, then a landing
		Engine.Frame();
		CrossPlatformInputManager.SetButtonUp("Jumping");
		Engine.Frames(120);
		Assert.Equal(0, player.transform.position.y, 3);
		Input.SetKey(KeyCode.Joystick1Button1, true);
		Engine.Frames(20);
		Assert.True(player.transform.position.y > 0.5f);
	}

	[Fact]
	public void DashingAndButton3AddSpeedWhileWalking()
	{
		// With dash held, 60 frames move the player 7 units instead of the 5 a plain walk gives.
		// Holding joystick button 3 for another 60 frames adds 7 more.
		Input.SetAxis("Vertical", 1);
		CrossPlatformInputManager.SetButtonDown("Dashing");
		Engine.Frames(60);
		FreshStage.Near(new Vector3(7, 0, 0), player.transform.position);
		Assert.True(player.GetComponent<Animator>().GetBool("Dash"));
		CrossPlatformInputManager.SetButtonUp("Dashing");
		Input.SetKey(KeyCode.Joystick1Button3, true);
		Engine.Frames(60);
		FreshStage.Near(new Vector3(14, 0, 0), player.transform.position);
	}

	[Fact]
	public void OnAWallTheAxesMoveThePlayerInWorldAxes()
	{
		// With these three statics set, the forward axis moves the player 3 units up along world y
		// in 30 frames instead of along the ground.
		Playermove.hidari_hanntenn = 1;
		Playermove.tobu = 2;
		Playermove.gravity = 1;
		Input.SetAxis("Vertical", 1);
		Engine.Frames(30);
		FreshStage.Near(new Vector3(0, 3, 0), player.transform.position);
	}
}
