/*
 * Reads the full-screen fade overlay from GUI.drawn and checks its colour and alpha frame by
 * frame. It covers both the stage's own opening fade and direct ScreenFadeManager.FadeIn calls.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The screen fade that manager asks for.
public class FadeTests
{
	public FadeTests() => FreshStage.Load();

	static Color Overlay()
	{
		// The overlay is the only drawn entry without text; SingleOrDefault throws if more than
		// one such entry was drawn that frame.
		GUI.Drawing d = GUI.drawn.SingleOrDefault(x => x.text == null);
		// A visible overlay must cover the whole screen, while a fully transparent one may be
		// drawn with any rect.
		Assert.True(d.color.a == 0 || d.rect.Equals(new Rect(0, 0, Screen.width, Screen.height)));
		return d.color;
	}

	[Fact]
	public void TheStageFadesInFromBlackOverFourSeconds()
	{
		Engine.Frame();
		Assert.Equal((0f, 0f, 0f), (Overlay().r, Overlay().g, Overlay().b));
		Assert.True(Overlay().a > 0.99f);
		Engine.Frames(119);
		// 120 frames in, the alpha is halfway from 1 to 0.
		Assert.Equal(0.5f, Overlay().a, 3);
		Engine.Frames(121);
		Assert.Equal(0, Overlay().a);
		Engine.Frames(60);
		Assert.Equal(0, Overlay().a);
	}

	[Fact]
	public void AFadeRunsItsCallbackOnceAndIgnoresLaterCalls()
	{
		int done = 0;
		// Engine.Reset leaves no stage loaded, so the only overlay drawn is the one these calls
		// start.
		Engine.Reset();
		ScreenFadeManager.Instance.FadeIn(1, Color.red, () => done++);
		ScreenFadeManager.Instance.FadeIn(3, Color.blue, () => done += 10);
		Engine.Frames(30);
		Assert.Equal((1f, 0f), (Overlay().r, Overlay().b));
		Assert.Equal(0.5f, Overlay().a, 3);
		Engine.Frames(31);
		// This call comes after the first fade has ended, yet done stays at 1 and the overlay
		// stays clear, so this call is ignored too.
		ScreenFadeManager.Instance.FadeIn(1, Color.red, () => done++);
		Engine.Frames(70);
		Assert.Equal(1, done);
		Assert.Equal(0, Overlay().a);
	}
}
