/*
 * Tests of magic effect objects that are built bare, without loading a stage. The constructor
 * resets shared state, and each test then sets static Playermove magic flags or sp values. It
 * steps frames and checks motion, destruction and which statics are put back. Destroyed objects
 * are checked with Unity's overloaded == against null.
 */
using UnityEngine;
using Xunit;

// Magic effects.
public class MagicEffectTests
{
	/// <summary>
	/// This runs before every test, because xUnit creates a new instance per test.
	/// </summary>
	public MagicEffectTests() => FreshStage.Reset();

	[Fact]
	public void WarpShotFliesOffAndWarpsThePlayerToTheSlopeItReaches()
	{
		new GameObject("Main Camera");
		GameObject player = new GameObject("Player");
		// The slope's near face is at z 7.1 (size 1 centred on 7.6). After 10 frames the shot is
		// expected at z 1 + 35/6 ≈ 6.83, still short of the face.
		Stage.Box("slope", new Vector3(0, 0, 7.6f), new Vector3(1, 1, 1)).layer = LayerMask.NameToLayer("saka");
		GameObject shot = new GameObject("shot");
		shot.transform.position = new Vector3(0, 0, 1);
		shot.AddComponent<Bullet>();
		Playermove.magic4 = 1;
		Engine.Frames(10);
		FreshStage.Near(new Vector3(0, 0, 1 + 35 / 6f), shot.transform.position);
		// The object named Player stays at the origin until the frame after the shot reaches the
		// slope. On that frame it is moved to the shot and magic4 is cleared, and the shot is gone
		// one frame later.
		Assert.Equal(Vector3.zero, player.transform.position);
		Engine.Frame();
		Assert.Equal(shot.transform.position, player.transform.position);
		Assert.Equal(0, Playermove.magic4);
		Engine.Frame();
		Assert.True(shot == null);
	}

	[Fact]
	public void ShotsGoWhenNoMagicRuns()
	{
		new GameObject("Main Camera");
		// No magic flag is set, so one frame should destroy all three shot types. The same frame
		// puts gravity back from 7 to 2, g_saka back to 0 and sp._sp from 5 to 30.
		var shots = new MonoBehaviour[] { new GameObject("b").AddComponent<Bullet>(), new GameObject("j").AddComponent<jumpdai_fps>(), new GameObject("h").AddComponent<hassha2>() };
		Playermove.gravity = 7;
		Playermove.g_saka = 1;
		sp._sp = 5;
		Engine.Frame();
		Assert.All(shots, s => Assert.True(s == null));
		Assert.Equal(2, Playermove.gravity);
		Assert.Equal(0, Playermove.g_saka);
		Assert.Equal(30f, sp._sp);
	}

	[Fact]
	public void EachDestroyRequestTakesOneFireShotAndAnEmptyMeterTheRest()
	{
		// With two destroy requests, the first frame takes one hassha2 and leaves mg_destroy at 1.
		// The survivor has moved 1/6 along z. Zeroing sp._sp then takes the other one and the last
		// request.
		Playermove.magic2 = 1;
		Playermove.mg_destroy = 2;
		var a = new GameObject("a").AddComponent<hassha2>();
		var b = new GameObject("b").AddComponent<hassha2>();
		Engine.Frame();
		Assert.True(a == null);
		Assert.Equal(1, Playermove.mg_destroy);
		FreshStage.Near(new Vector3(0, 0, 1 / 6f), b.transform.position, 0.001f);
		sp._sp = 0;
		Engine.Frame();
		Assert.True(b == null);
		Assert.Equal(0, Playermove.mg_destroy);
	}

	[Fact]
	public void EffectsMoveTheirOwnWays()
	{
		GameObject fire = new GameObject("fire");
		// Turning 90 degrees about y makes the fire's forward +x. After 30 frames it is expected 5
		// units along it.
		fire.transform.rotation = Quaternion.Euler(0, 90, 0);
		fire.AddComponent<magic2_fire>();
		var up1 = new GameObject("up1").AddComponent<hassha1>();
		var up2 = new GameObject("up2").AddComponent<magic1_hassha>();
		// Pitching 90 degrees about x turns each object's up toward +z. Both are expected to have
		// moved 1.5 units along their own up after 30 frames.
		up1.transform.rotation = up2.transform.rotation = Quaternion.Euler(90, 0, 0);
		GameObject bomb = new GameObject("bomb");
		bomb.AddComponent<CharacterController>();
		bomb.AddComponent<bakudan>();
		Engine.Frames(30);
		FreshStage.Near(new Vector3(5, 0, 0), fire.transform.position);
		FreshStage.Near(1.5f * up1.transform.up, up1.transform.position);
		FreshStage.Near(1.5f * up2.transform.up, up2.transform.position);
		// The bomb is checked at (0, 1, 2.5) after 30 frames and at (0, -8, 5) after 120, with a
		// wider 0.3 tolerance.
		FreshStage.Near(new Vector3(0, 1, 2.5f), bomb.transform.position);
		Engine.Frames(90);
		FreshStage.Near(new Vector3(0, -8, 5), bomb.transform.position, 0.3f);
	}

	[Fact]
	public void TrailLightAndHiddenThingsFollowThePlayer()
	{
		Playermove player = FreshStage.Load().GetComponent<Playermove>();
		var trail = new GameObject("trail").AddComponent<TrailRenderer>();
		trail.gameObject.AddComponent<zangeki>();
		var light = new GameObject("light").AddComponent<Light>();
		light.gameObject.AddComponent<light_kiri>();
		var hidden = new GameObject("hidden").AddComponent<MeshRenderer>();
		hidden.gameObject.AddComponent<mierumono>();
		// Before any message, the trail and the hidden renderer are off and the light is magenta.
		// Attack_Start, Change1_Start and Magic_Start with magic15 set should flip all three on
		// the next frame.
		Engine.Frame();
		Assert.False(trail.enabled);
		Assert.Equal(Color.magenta, light.color);
		Assert.False(hidden.enabled);
		player.SendMessage("Attack_Start");
		player.SendMessage("Change1_Start");
		Playermove.magic15 = 1;
		player.SendMessage("Magic_Start");
		Engine.Frame();
		Assert.True(trail.enabled);
		Assert.Equal(Color.blue, light.color);
		Assert.True(hidden.enabled);
		// After Attack_End with sp._sp at 0, both the trail and the hidden renderer must be off
		// again within 32 frames. The light colour is not checked again.
		player.SendMessage("Attack_End");
		sp._sp = 0;
		Engine.Frames(32);
		Assert.False(trail.enabled);
		Assert.False(hidden.enabled);
	}
}
