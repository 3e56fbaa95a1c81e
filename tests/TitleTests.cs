using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Job 1: title and loading scenes.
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
		Assert.True(Application.quit);
		Assert.Equal("title_h", Application.loadedLevelName);
	}
}
