/*
 * Loads a one-object "ad" scene with a stubbed ad result and checks where zikan_ad sends the game.
 * With a finished ad the scene reloads while kirikae_onaji counts 1, 2, 3 up to kirikae_onaji_pu,
 * and a little over 70 frames later scene 1-1 with its player loads and the count returns to 1; a
 * skipped or failed ad quits and leaves the count alone.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The rewarded ad between scenes.
public class AdTests
{
	public AdTests()
	{
		Engine.Reset();
		Advertisement.result = ShowResult.Finished;
		zikan_ad.kirikae_onaji = 1;
		Stage.Register();
		Engine.RegisterScene("ad", () =>
		{
			var ad = new GameObject("ad").AddComponent<zikan_ad>();
			ad.kirikae_scene = 2;
			ad.kirikae_onaji_pu = 3;
		});
		Engine.LoadScene("ad");
	}

	[Fact]
	public void FinishedAdsReloadTheSceneUntilTheCountThenTheFixedSceneFollows()
	{
		GameObject first = GameObject.Find("ad");
		Engine.Frame();
		Assert.Equal(2, zikan_ad.kirikae_onaji);
		Assert.NotSame(first, GameObject.Find("ad"));
		Engine.Frames(2);
		Assert.Equal(3, zikan_ad.kirikae_onaji);
		Engine.Frames(70);
		Assert.Equal("ad", Application.loadedLevelName);
		Engine.Frames(4);
		Assert.Equal("1-1", Application.loadedLevelName);
		Assert.Equal(1, zikan_ad.kirikae_onaji);
		Assert.NotNull(GameObject.Find("Player"));
	}

	[Theory]
	[InlineData(ShowResult.Skipped)]
	[InlineData(ShowResult.Failed)]
	public void ASkippedOrFailedAdQuits(ShowResult result)
	{
		Advertisement.result = result;
		Engine.Frames(3);
		Assert.True(Application.quit);
		Assert.Equal(1, zikan_ad.kirikae_onaji);
		Assert.Equal("ad", Application.loadedLevelName);
	}
}
