/*
 * Tests of tes2, which spawns its touch-effect prefab where a mouse click lands on an object
 * carrying DynamicPaintObject. The constructor makes the camera, the fx prefab, a painted wall and
 * a plain box. It writes the prefab into tes2's private touchEffect field by reflection. Click
 * runs a press, a held frame and a release, and returns the effect spawned by the press.
 */
using Es.TexturePaint.Sample;
using System.Reflection;
using UnityEngine;
using Xunit;

// tes2 spawns the touch effect where a click hits a DynamicPaintObject.
public class TouchEffectTests
{
	public TouchEffectTests()
	{
		Engine.Reset();
		// The MainCamera tag is what lets Camera.main find this camera.
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
		GameObject fx = Engine.Prefab("fx");
		fx.AddComponent<ParticleSystem>();
		var touch = new GameObject("touch").AddComponent<tes2>();
		typeof(tes2).GetField("touchEffect", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(touch, fx);
		// The wall is 2 deep at z 10, so its front face is at z 9. The plain box to its side has
		// no DynamicPaintObject.
		Stage.Box("wall", new Vector3(0, 0, 10), new Vector3(4, 4, 2)).AddComponent<DynamicPaintObject>();
		Stage.Box("plain", new Vector3(10, 0, 10), new Vector3(4, 4, 2));
		Engine.Frame();
	}

	// Clicks at a screen point (854 x 480, the camera looks along +z) and holds the button one more frame.
	static GameObject Click(float x, float y)
	{
		Input.mousePosition = new Vector3(x, y, 0);
		Input.SetMouseButton(0, true);
		Engine.Frame();
		GameObject fx = GameObject.Find("fx(Clone)");
		// The clone is renamed so that later Find calls for fx(Clone) only see new spawns. When
		// nothing spawned, null is returned.
		if (fx != null) fx.name = "used";
		Engine.Frame();
		Input.SetMouseButton(0, false);
		Engine.Frame();
		return fx;
	}

	[Fact]
	public void AClickOnThePaintObjectSpawnsAYellowEffectFacingOut()
	{
		// The screen centre of 854 by 480 hits the wall's front face at z 9. The effect faces back
		// along -z, is yellow, and the held frame spawns no second clone.
		GameObject fx = Click(427, 240);
		Assert.Equal(new Vector3(0, 0, 9), fx.transform.position);
		Assert.Equal(-1, fx.transform.forward.z, 4);
		Assert.Equal(Color.yellow, fx.GetComponent<ParticleSystem>().startColor);
		Assert.Null(GameObject.Find("fx(Clone)"));
	}

	[Fact]
	public void AClickBesideThePaintObjectSpawnsNothing()
	{
		// Neither point lands on the painted wall, so neither click spawns an effect.
		Assert.Null(Click(800, 240));
		Assert.Null(Click(427, 470));
	}
}
