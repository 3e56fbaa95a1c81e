/*
 * Tests of the music-volume components. The constructor resets the engine and the static music
 * counters and HP values shared across tests, and creates one AudioSource. The tests then step
 * frames and read its volume and enabled state.
 */
using UnityEngine;
using Xunit;

// The music zone and fades, the fade on death, the delayed loop.
public class MusicTests
{
	readonly AudioSource music;

	public MusicTests()
	{
		Engine.Reset();
		musi_con2.music_c = 0; musi_con0.music_c0 = 0;
		// The HP values are set back here because musi_con0 reacts to player_hp reaching 0.
		PlayerHPBar.hpd = 0; PlayerHPBar.player_hp = 60; PlayerHPBar.player_hp_jojo = 0;
		music = new GameObject("music").AddComponent<AudioSource>();
	}

	[Fact]
	public void TheZoneKeepsTheMusicUpAndLeavingFadesItOut()
	{
		music.gameObject.AddComponent<musi_con>();
		// The player is a tagged box that starts 20 units away from the zone. Volume moves 1/60 a
		// frame: about 0.5 after 30 frames outside, 1 after entering, then 0.5 and 0 at 30 and 60
		// frames after leaving. music_c is close to 10 while inside.
		Stage.Box("zone", Vector3.zero, new Vector3(2, 2, 2), true).AddComponent<musi_con2>();
		GameObject player = Stage.Box("Player", new Vector3(20, 0, 0), new Vector3(1, 1, 1));
		player.tag = "Player";
		Engine.Frames(30);
		Assert.Equal(0.5, music.volume, 2);
		player.transform.position = Vector3.zero;
		Engine.Frames(40);
		Assert.Equal(1, music.volume, 3);
		Assert.InRange(musi_con2.music_c, 9.9f, 10);
		player.transform.position = new Vector3(20, 0, 0);
		Engine.Frames(30);
		Assert.Equal(0.5, music.volume, 2);
		Engine.Frames(30);
		Assert.Equal(0, music.volume, 3);
	}

	[Fact]
	public void MusiCon0KeepsTheVolumeUntilThePlayerDies()
	{
		// These statics are zeroed before Stage.Build. The volume stays at 1 until player_hp is
		// set to 0 and is near 0.5 thirty frames later.
		Playermove.gravity = 0; Playermove.muki_kaiten = 0; Playermove.gr = 0; Playermove.t_mae = 0;
		Stage.Build();
		music.gameObject.AddComponent<musi_con0>();
		Engine.Frames(30);
		Assert.Equal(1, music.volume, 3);
		PlayerHPBar.player_hp = 0;
		Engine.Frames(30);
		Assert.Equal(0.5, music.volume, 1);
	}

	[Fact]
	public void MusicLoopStartsTheSourceAfterItsDelay()
	{
		music.enabled = false;
		music.gameObject.AddComponent<music_loop>().m_loop = 1;
		// With m_loop 1, the source is still off after 55 frames and on by frame 61.
		Engine.Frames(55);
		Assert.False(music.enabled);
		Engine.Frames(6);
		Assert.True(music.enabled);
	}
}
