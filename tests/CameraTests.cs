/*
 * Checks FollowCamera on a fresh stage: its place behind the player, turning with keys, swipe
 * tilt, lock-on cycling, the wall view and being pulled in by ground. The constructor fixes the
 * static distance at 6, since statics carry over between tests.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The camera.
public class CameraTests
{
	readonly Playermove player = FreshStage.Load().GetComponent<Playermove>();
	readonly Transform cam = Camera.main.transform;
	readonly FollowCamera follow = Camera.main.GetComponent<FollowCamera>();

	public CameraTests() => FollowCamera.distance = 6;

	[Fact]
	public void FollowsThePlayerFromBehindAndAboveAndTurnsWithTheKeys()
	{
		player.transform.position = new Vector3(10, 0, 0);
		Engine.Frame();
		// At distance 6 and a 30 degree downward pitch the camera sits 6 × cos 30 ≈ 5.196 behind;
		// holding E for 45 frames swings it 90 degrees round, to 10 − 5.196 = 4.804 on the x axis.
		FreshStage.Near(new Vector3(10, 5.5f, -5.196f), cam.position);
		FreshStage.Near(new Vector3(0, -0.5f, 0.866f), cam.forward);
		Input.SetKey(KeyCode.E, true);
		Engine.Frames(45);
		FreshStage.Near(new Vector3(4.804f, 5.5f, 0), cam.position);
	}

	[Fact]
	public void SwipeTiltsTheCameraWhileLooking()
	{
		HealLookPanel.tomaru = 1;
		Input.mousePosition = new Vector3(400, 200, 0);
		Input.SetMouseButton(0, true);
		Engine.Frame();
		float before = follow.verticalAngle;
		Input.mousePosition = new Vector3(400, 300, 0);
		Engine.Frame();
		// An upward drag of 100 pixels lowers verticalAngle by 100 × 180 / Screen.width; once
		// tomaru is 0 a further drag leaves it unchanged.
		Assert.Equal(before - 100f * 180 / Screen.width, follow.verticalAngle, 3);
		HealLookPanel.tomaru = 0;
		Input.mousePosition = new Vector3(400, 400, 0);
		Engine.Frame();
		Assert.Equal(before - 100f * 180 / Screen.width, follow.verticalAngle, 3);
	}

	[Fact]
	public void LocksOnTheTargetAndTheMarkerTurnsYellow()
	{
		GameObject enemy = GameObject.Find("Enemy");
		Text marker = GameObject.Find("e_zilock").GetComponent<Text>();
		enemy.transform.position = new Vector3(8, 1, 8);
		Input.SetKey(KeyCode.U, true);
		Engine.Frame();
		FollowCamera.lookTarget2 = enemy.transform;
		Engine.Frame();
		// Holding U locks onto the enemy as target 1 and colours both markers yellow; releasing
		// and pressing U again cycles back to target 0, the player.
		Assert.Equal(1, FollowCamera.TargetIndex);
		Assert.Equal(Color.yellow, marker.color);
		Assert.Equal(Color.yellow, enemy.GetComponent<Damage2>()._Image.color);
		// While the player was lookTarget2, FollowCamera's ray up from its feet met its own body and
		// held tcame at 0.8 s: the camera turns once that runs out.
		Engine.Frames(48);
		Assert.Equal(45f, follow.horizontalAngle, 3);
		Input.SetKey(KeyCode.U, false);
		Engine.Frame();
		Input.SetKey(KeyCode.U, true);
		Engine.Frames(3);
		Assert.Equal(0, FollowCamera.TargetIndex);
		Assert.Equal(Color.black, marker.color);
		Assert.Equal(player.transform, FollowCamera.lookTarget2);
	}

	[Fact]
	public void WallViewWidensTheFieldOfViewAndLooksFromTheSide()
	{
		FollowCamera.c_hhanten = 1;
		Engine.Frame();
		Assert.Equal(90f, Camera.main.fieldOfView);
		FreshStage.Near(new Vector3(-6, 0.3f, 0), cam.position);
		FollowCamera.c_hhanten = 0;
		Engine.Frame();
		Assert.Equal(60f, Camera.main.fieldOfView);
		FreshStage.Near(new Vector3(-6, 2.5f, 0), cam.position);
	}

	[Fact]
	public void GroundBehindPullsTheCameraInAndAHoldStopsIt()
	{
		Stage.Box("wall", new Vector3(0, 3, -3), new Vector3(10, 10, 1)).layer = LayerMask.NameToLayer("Ground");
		Engine.Frame();
		// The Ground-layer wall, centred at z −3 and 1 deep, has its near face at z −2.5 and pulls
		// the camera in to it; with c_c.Ca_f set the camera stays put while the player moves.
		Assert.Equal(-2.5f, cam.position.z, 3);
		c_c.Ca_f = 1;
		Engine.Frame();
		Vector3 held = cam.position;
		player.transform.position = new Vector3(5, 1, 0);
		Engine.Frames(3);
		Assert.Equal(held, cam.position);
	}
}
