/*
 * Tests of HUD components that show or hide Images and Texts depending on whether ground lies
 * under a probe object. The constructor lays a ground box whose top face is at y 0. Probes sit 0.3
 * above it, or 5 above when lifted. Shown checks that a group of parts agrees and returns their
 * shared state.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The HUD parts that probe for ground 0.5 below them.
public class ProbeHudTests
{
	public ProbeHudTests()
	{
		Engine.Reset();
		// The box is 1 high and centred at y -0.5, so its top is at y 0 and it spans x -10 to 10.
		Stage.Box("Ground", new Vector3(0, -0.5f, 0), new Vector3(20, 1, 20));
	}

	static GameObject Probe(float x) => new GameObject("probe") { transform = { position = new Vector3(x, 0.3f, 0) } };

	/// <summary>
	/// Lowering goes back to 0.3, inside the 0.5 probe reach. Raising goes to 5, well beyond it.
	/// </summary>
	static void Lift(GameObject probe, bool up) => probe.transform.position = new Vector3(probe.transform.position.x, up ? 5 : 0.3f, 0);

	/// <summary>
	/// Each Image gets its own GameObject.
	/// </summary>
	static Image[] Images(int n) => Enumerable.Range(0, n).Select(i => new GameObject("image").AddComponent<Image>()).ToArray();

	static bool Shown(params Behaviour[] parts)
	{
		// Distinct collapses the enabled flags, so Single fails the test if the parts disagree, or
		// if no parts are passed.
		Assert.Single(parts.Select(p => p.enabled).Distinct());
		return parts[0].enabled;
	}

	[Fact]
	public void JumpButtonsShowOnlyOverGround()
	{
		GameObject probe = Probe(0);
		Image[] h = Images(3), s = Images(2);
		var hjb = probe.AddComponent<hjb_tasikame>();
		(hjb._Image1, hjb._Image2, hjb._Image3) = (h[0], h[1], h[2]);
		var sjb = probe.AddComponent<sjb_tasikame>();
		(sjb._Image1, sjb._Image2) = (s[0], s[1]);
		Engine.Frame();
		// All five images are shown while the probe stands over ground and hidden once it is
		// lifted.
		Assert.True(Shown(h.Concat(s).ToArray()));
		Lift(probe, true);
		Engine.Frame();
		Assert.False(Shown(h.Concat(s).ToArray()));
	}

	[Fact]
	public void GroundImagesAndTextHideInTheAirAndForATenthOfASecondAfterLanding()
	{
		GameObject probe = Probe(0), target = new GameObject("target");
		Image[] a = Images(2), b = Images(3);
		var one = target.AddComponent<imagezimen>();
		(one._image1, one._image2) = (a[0], a[1]);
		var two = target.AddComponent<imagezimen2>();
		(two._image1, two._image2, two._image3) = (b[0], b[1], b[2]);
		Text text = new GameObject("text").AddComponent<Text>();
		target.AddComponent<textzimen_hp_soto>()._text1 = text;
		// The image and text holders sit on target, and the three probe components point at it
		// through TargetObject.
		probe.AddComponent<imagekesi_zimen>().TargetObject = target;
		probe.AddComponent<imagekesi_zimen2>().TargetObject = target;
		probe.AddComponent<kesi_zimen_hp_soto>().TargetObject = target;
		Behaviour[] all = a.Concat(b).Append<Behaviour>(text).ToArray();
		Engine.Frames(2);
		Assert.True(Shown(all));
		Lift(probe, true);
		Engine.Frames(2);
		Assert.False(Shown(all));
		Lift(probe, false);
		// After landing, everything is still hidden at 5 frames and shown by 8, which brackets the
		// tenth of a second in the test name.
		Engine.Frames(5);
		Assert.False(Shown(all));
		Engine.Frames(3);
		Assert.True(Shown(all));
	}

	[Fact]
	public void PairedProbesShowTheirTextsByWhetherBothStand()
	{
		GameObject left = Probe(0), right = Probe(2);
		Text[] texts = new[] { 0, 1, 2 }.Select(i => new GameObject("text").AddComponent<Text>()).ToArray();
		var jb1 = left.AddComponent<textjb_tasikame1>();
		var jb2 = right.AddComponent<textjb_tasikame2>();
		(jb1._text1, jb1._text2, jb1.TargetObject, jb2._text1, jb2._text2, jb2.TargetObject) = (texts[0], texts[1], right, texts[0], texts[1], left);
		var one1 = left.AddComponent<texthitotujb_tasikame1>();
		var one2 = right.AddComponent<texthitotujb_tasikame2>();
		(one1._text1, one1.TargetObject, one2._text1, one2.TargetObject) = (texts[2], right, texts[2], left);
		Engine.Frames(2);
		// left lifted, right lifted, what the pair and the single text show
		foreach ((bool l, bool r, bool both, bool single) in new[] { (true, false, true, false), (true, true, false, true), (false, true, false, false), (false, false, true, true) })
		{
			// Rows run in order on the same objects without a reset, so each row starts from the
			// state the previous row left.
			Lift(left, l);
			Lift(right, r);
			Engine.Frames(2);
			Assert.Equal((both, single), (Shown(texts[0], texts[1]), texts[2].enabled));
		}
	}
}
