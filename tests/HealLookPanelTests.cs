/*
 * Drives HealLookPanel through GUI.Click, one frame per press. It checks what each button does to
 * the heal effect, Time.timeScale, the panel's facing, the static tomaru flag and the collider of
 * the object named eria. The constructor builds a bare scene by hand instead of loading a stage: a
 * Player at (3,1,2), eria's box 30 units away, and the panel with a heal prefab.
 */
using UnityEngine;
using Xunit;

// The heal / look panel's buttons and eria's collider.
public class HealLookPanelTests
{
	readonly GameObject player;
	readonly BoxCollider eria;
	readonly HealLookPanel panel;

	public HealLookPanelTests()
	{
		Engine.Reset();
		// Only Engine.Reset runs here, not FreshStage.Reset, so the panel and camera statics the
		// buttons read are set by hand.
		HealLookPanel.tomaru = 0; HealLookPanel.healdead = 0; FollowCamera.TargetIndex = 0;
		player = new GameObject("Player");
		player.transform.position = new Vector3(3, 1, 2);
		eria = Stage.Box("eria", new Vector3(0, 0, 30), new Vector3(1, 1, 1)).GetComponent<BoxCollider>();
		panel = new GameObject("panel").AddComponent<HealLookPanel>();
		panel.healEffect = Engine.Prefab("healfx");
		Engine.Frame();
	}

	static void Press(string button)
	{
		GUI.Click(button);
		Engine.Frame();
	}

	// The heal effect the last press spawned, if any, renamed so that the next one can be told apart.
	static GameObject Spawned()
	{
		// The heal effect is found by its clone name. Renaming it keeps a later Find from
		// returning an effect spawned by an earlier press.
		GameObject fx = GameObject.Find("healfx(Clone)");
		if (fx != null) fx.name = "used";
		return fx;
	}

	[Fact]
	public void Heal1SpawnsTheEffectAtThePlayerAndEriaGoesOffAndBackOn()
	{
		Press("heal1");
		GameObject fx = Spawned();
		Assert.Equal(player.transform.position, fx.transform.position);
		// eria is off on the frame of the press and back on the frame after.
		Assert.False(eria.enabled);
		Engine.Frame();
		Assert.True(eria.enabled);
		// The effect still exists 611 frames after the press and is gone by 621.
		Engine.Frames(610);
		Assert.True(fx != null);
		Engine.Frames(10);
		Assert.True(fx == null);
	}

	[Fact]
	public void KRposeStopsTimeUntilKLposeRestartsIt()
	{
		Press("KLpose");
		// A forward.z of 1 means the panel faces straight along +z before KRpose.
		Assert.Equal(1, panel.transform.forward.z, 5);
		Press("KRpose");
		Assert.Equal(0, Time.timeScale);
		// KRpose turns the panel 2 degrees, so forward.x is sin 2°, about 0.0349, and KLpose turns
		// it back to 0.
		Assert.Equal(System.Math.Sin(2 * System.Math.PI / 180), panel.transform.forward.x, 4);
		Engine.Frames(10);
		// eria stays off for as long as time is stopped.
		Assert.False(eria.enabled);
		Press("KLpose");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, panel.transform.forward.x, 4);
		Engine.Frame();
		Assert.True(eria.enabled);
	}

	[Fact]
	public void LookHoldsTomaruAndEriaOffUntilNosee()
	{
		Press("look");
		Assert.Equal(1, HealLookPanel.tomaru);
		Engine.Frames(3);
		eria.enabled = true;
		Engine.Frame();
		// eria is switched back off even after the test forces it on, for as long as tomaru is 1.
		Assert.False(eria.enabled);
		Press("nosee");
		Assert.Equal(0, HealLookPanel.tomaru);
		Engine.Frame();
		Assert.True(eria.enabled);
	}

	[Fact]
	public void HealsComeInOrderThreeTimesAndHiddenButtonsDoNothing()
	{
		Press("heal2");
		// heal2 before heal1 spawns nothing: the heals must be used in order.
		Assert.Null(Spawned());
		foreach (string heal in new[] { "heal1", "heal2", "heal3" })
		{
			Press(heal);
			Assert.NotNull(Spawned());
		}
		Press("nashi");
		// After the three heals, nashi spawns nothing.
		Assert.Null(Spawned());

		// With TargetIndex 1 the look button leaves tomaru at 0, and with healdead 1 KRpose leaves
		// time running.
		FollowCamera.TargetIndex = 1;
		Press("look");
		Assert.Equal(0, HealLookPanel.tomaru);
		HealLookPanel.healdead = 1;
		Press("KRpose");
		Assert.Equal(1, Time.timeScale);
	}
}
