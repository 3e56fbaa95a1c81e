/*
 * Tests of scene changes from the title scene. Each test resets the engine, registers the stages
 * and loads title_h. It then sets a key, the mouse button or adds a delayed component, and reads
 * Application.loadedLevelName after the frames run.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Title and loading scenes.
public class TitleTests
{
	public TitleTests()
	{
		Engine.Reset();
		Stage.Register();
		Engine.LoadScene("title_h");
	}

	[Fact]
	public void ReturnLoadsTheStageThroughTheLoadingScene()
	{
		Input.SetKey(KeyCode.Return, true);
		Engine.Frame();
		// Return goes through Loading_h on the first frame and reaches 1-1, with a Player, on the
		// second.
		Assert.Equal("Loading_h", Application.loadedLevelName);
		Engine.Frame();
		Assert.Equal("1-1", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("Player"));
	}

	[Fact]
	public void EscapeQuits()
	{
		Input.SetKey(KeyCode.Escape, true);
		Engine.Frame();
		// Escape sets Application.quit but leaves title_h loaded.
		Assert.True(Application.quit);
		Assert.Equal("title_h", Application.loadedLevelName);
	}

	[Fact]
	public void ClickLoadsTheAdLoadingScene()
	{
		Input.SetMouseButton(0, true);
		Engine.Frame();
		Assert.Equal("Loading_ad2", Application.loadedLevelName);
	}

	[Fact]
	public void TitileHeHAndOboHMoveOnAfterTheirDelays()
	{
		void After<T>(int frames, string scene) where T : Component
		{
			Engine.LoadScene("title_h");
			new GameObject("next").AddComponent<T>();
			// After frames minus 3 frames the scene is still title_h, and 4 frames later it has
			// changed. For titile_he_h at 60, the switch falls between frames 58 and 61.
			Engine.Frames(frames - 3);
			Assert.Equal("title_h", Application.loadedLevelName);
			Engine.Frames(4);
			Assert.Equal(scene, Application.loadedLevelName);
		}
		After<titile_he_h>(60, "Loading_ad3");
		After<obo_h>(90, "game_over_h");
	}
}
