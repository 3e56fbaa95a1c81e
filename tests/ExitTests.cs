/*
 * Checks the zones that leave or restart stage 1-1. Each test drops a trigger box carrying one
 * exit script onto or near the player and steps the engine frame by frame. It then asserts on the
 * loaded scene name, the Player object, the camera, and the static HP and exp counters. The
 * constructor reloads a fresh stage before every test, so the statics start from new-game values.
 */
using UnityEngine;
using Xunit;

// Stage exits.
public class ExitTests
{
	readonly GameObject player;

	public ExitTests()
	{
		player = FreshStage.Load();
		// FreshStage.Reset leaves kieru_ter_1 alone and statics survive between tests, so it is
		// cleared here; otherwise a gate passed in one test would still count in the next.
		kieru_ter.kieru_ter_1 = 0;
	}

	/// <summary>
	/// Every exit box is named "zone"; the 2-1 test relies on that name to find the box and move it
	/// onto the player.
	/// </summary>
	GameObject Zone(Vector3 at) => Stage.Box("zone", at, new Vector3(1, 1, 1), true);

	[Fact]
	public void HomeGoFreezesTheStageAndTheCameraThenLoadsHome()
	{
		PlayerHPBar.player_hp = 40;
		Zone(player.transform.position).AddComponent<home_go>();
		Engine.Frame();
		Vector3 cam = GameObject.Find("Main Camera").transform.position;
		// Vertical is held at 1 for 80 frames after this nudge. A camera that has not moved and a
		// z still at 0 show that both the player and the follow camera are frozen.
		player.transform.position += new Vector3(3, 0, 0);
		Input.SetAxis("Vertical", 1);
		Engine.Frames(80);
		Assert.Equal(cam, GameObject.Find("Main Camera").transform.position);
		Assert.Equal(0, player.transform.position.z, 3);
		Assert.Equal(40, PlayerHPBar.player_hp, 3);
		// Still 1-1 after 81 frames, but Home by frame 93, so the scene change comes after a delay
		// rather than on contact.
		Assert.Equal("1-1", Application.loadedLevelName);
		Engine.Frames(12);
		Assert.Equal("Home", Application.loadedLevelName);
	}

	[Fact]
	public void ThisSceneRestartsTheStageAtHalfHP()
	{
		Zone(player.transform.position).AddComponent<this_scene>();
		exp.exp_no_dame = 5;
		Engine.Frames(92);
		GameObject again = GameObject.Find("Player");
		// A different Player object shows the scene was reloaded, not the old player patched.
		Assert.NotSame(player, again);
		// 30 is half of the 60 that FreshStage.Reset gives both bars.
		Assert.Equal(30, PlayerHPBar.player_hp, 1);
		Assert.Equal(30, PlayerHPBar2.player_hp_2sou);
		Assert.Equal(0, exp.exp_no_dame);
		Engine.Frames(30);
		// hpd is back to 0 within 30 frames of the restart, and the camera follows again.
		Assert.Equal(0, PlayerHPBar.hpd);
		Assert.True(GameObject.Find("Main Camera").GetComponent<FollowCamera>().enabled);
	}

	[Fact]
	public void ExitZonesLoadTheirSceneOnlyForThePlayerAndHoziStays()
	{
		// Runs once per exit script and reloads the stage itself, because each successful exit
		// replaces the scene.
		void Exit<T>(string scene) where T : Component
		{
			FreshStage.Load();
			new GameObject("kept").AddComponent<Hozi>();
			// The zone starts 8 units from the player, so two frames without a scene change show
			// that the zone waits for the player.
			GameObject zone = Zone(new Vector3(0, 1, 8));
			zone.AddComponent<T>();
			Engine.Frames(2);
			Assert.Equal("1-1", Application.loadedLevelName);
			zone.transform.position = GameObject.Find("Player").transform.position;
			Engine.Frames(2);
			Assert.Equal(scene, Application.loadedLevelName);
			Assert.Null(GameObject.Find("Player"));
			// The Hozi object is created before the exit and is still found after the new scene
			// loads.
			Assert.NotNull(GameObject.Find("kept"));
		}
		Exit<Next_Stage1>("Next_Stage1");
		Exit<ed_h>("ed_h");
		// The oboreru_h zone loads a scene named without the _h suffix.
		Exit<oboreru_h>("oboreru");
	}

	[Fact]
	public void GameOverHoTurnsItsCameraOnPlaysTheMissSoundAndEndsAfterOneAndAHalfSeconds()
	{
		var view = new GameObject("view").AddComponent<Camera>();
		// The view camera starts disabled, so the later enabled check proves the zone switched it
		// on through its ob field.
		view.enabled = false;
		var zone = Zone(player.transform.position).AddComponent<game_over_ho>();
		zone.ob = view.gameObject;
		Engine.Frames(85);
		Assert.True(view.enabled);
		Assert.True(zone.GetComponent<AudioSource>().isPlaying);
		Assert.Equal("1-1", Application.loadedLevelName);
		// Still 1-1 at frame 85, but game_over_h by frame 93.
		Engine.Frames(8);
		Assert.Equal("game_over_h", Application.loadedLevelName);
	}

	[Fact]
	public void Enter21AddsArea21AndTheVanishingTerrainGoes()
	{
		// The 2-1 builder makes only a marker object. Finding that marker while 1-1 is still the
		// loaded level shows 2-1 was added on top of it.
		Engine.RegisterScene("2-1", () => new GameObject("area 2-1"));
		var terrain = new GameObject("terrain").AddComponent<kieru_ter>();
		Zone(new Vector3(0, 1, 8)).AddComponent<enter2_1>();
		Engine.Frame();
		Assert.Equal("1-1", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("area 2-1"));
		Assert.NotNull(GameObject.Find("Player"));
		// The comparison uses the engine's == operator, which is true for a destroyed object even
		// though the C# reference is still set.
		Assert.True(terrain == null);
		Assert.Null(GameObject.Find("zone"));
		// A fresh load of the stage (a death, a restart) keeps the terrain until the gate again.
		Engine.RegisterScene("1-1", () =>
		{
			Stage.Build();
			new GameObject("terrain").AddComponent<kieru_ter>();
			// On the reload the gate sits 8 units behind the player, so the terrain survives until
			// the zone is moved onto the player.
			Zone(new Vector3(0, 1, -8)).AddComponent<enter2_1>();
		});
		Engine.LoadScene("1-1");
		Engine.Frames(2);
		Assert.NotNull(GameObject.Find("terrain"));
		GameObject.Find("zone").transform.position = GameObject.Find("Player").transform.position;
		Engine.Frame();
		Assert.Null(GameObject.Find("terrain"));
	}
}
