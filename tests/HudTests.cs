/*
 * Checks the HUD against the statics it reads. This covers the player HP bars and their number
 * texts, HP regeneration, the labels the exp script draws through GUI, and the smaller pieces
 * built by hand. Those pieces are wired through a public field set by reflection. The stage is
 * loaded fresh each time, so values start at new-game settings.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// HP bars and the HUD.
public class HudTests
{
	readonly Slider bar;

	public HudTests()
	{
		FreshStage.Load();
		bar = GameObject.Find("playerHP").GetComponent<Slider>();
	}

	static Text Shown(string name) => GameObject.Find(name).GetComponent<Text>();

	static T Piece<T>(string field, Component value) where T : Component
	{
		T piece = value.gameObject.AddComponent<T>();
		// The component is stored in the named field of the script added beside it, so the script
		// works on the very slider or text on its own object.
		typeof(T).GetField(field).SetValue(piece, value);
		return piece;
	}

	/// <summary>
	/// Creates an object named after the script type, with a Text that the script receives as its
	/// scoreText.
	/// </summary>
	static Text Label<T>() where T : Component => Piece<T>("scoreText", new GameObject(typeof(T).Name).AddComponent<Text>()).GetComponent<Text>();

	[Fact]
	public void TheHPBarAndNumberFollowHPInBlueCyanAndRed()
	{
		// At 60, 30 and 10 HP the bar and number are blue, cyan and red; the number is printed
		// without decimals and followed by five spaces.
		foreach ((float hp, Color color) in new[] { (60f, Color.blue), (30f, Color.cyan), (10f, Color.red) })
		{
			PlayerHPBar.player_hp = hp;
			Engine.Frame();
			Assert.Equal(hp, bar.value, 1);
			Assert.Equal(color, bar.GetComponent<Image>().color);
			Assert.Equal((hp.ToString("0") + "     ", color), (Shown("e_zi2hyouji").text, Shown("e_zi2hyouji").color));
		}
	}

	[Fact]
	public void HPRegainsDrainsByDayStopsWhenFrozenAndIsCappedByTheSecondBar()
	{
		PlayerHPBar.player_hp = 30;
		Engine.Frames(60);
		// 60 frames from 30 HP add 0.6.
		Assert.Equal(30.6f, PlayerHPBar.player_hp, 3);
		PlayerHPBar.player_hp_jojo = 2;
		Engine.Frames(60);
		// With player_hp_jojo at 2, the next 60 frames end 0.42 lower: from 30.6 to 30.18.
		Assert.Equal(30.18f, PlayerHPBar.player_hp, 3);
		PlayerHPBar.player_hp_stop = 1;
		Engine.Frames(60);
		// With player_hp_stop at 1, HP stays put.
		Assert.Equal(30.18f, PlayerHPBar.player_hp, 3);
		PlayerHPBar2.player_hp_2sou = 20;
		Engine.Frame();
		// Lowering the second bar to 20 caps HP at 20 on the next frame.
		Assert.Equal(20, PlayerHPBar.player_hp);
		Assert.Equal(Color.blue, bar.GetComponent<Image>().color);
		Assert.Equal((" HP    / 20", Color.cyan), (Shown("e_zihyouji").text, Shown("e_zihyouji").color));
		PlayerHPBar2.player_hp_2sou = 90;
		Engine.Frame();
		// Raising the second bar to 90 is capped back to 60.
		Assert.Equal(60, PlayerHPBar2.player_hp_2sou);
		Assert.Equal(60, GameObject.Find("playerHP2").GetComponent<Slider>().value);
	}

	[Fact]
	public void ExpDrawsItsLabelsAndClampsExp()
	{
		exp.exp_p = 2e8f;
		Engine.Frames(2);
		// exp_p above 1e8 is clamped to 1e8.
		Assert.Equal(1e8f, exp.exp_p);
		GUI.Drawing[] drawn = GUI.drawn.Where(d => d.text != null).ToArray();
		// These are the texted GUI entries in draw order, all blue, for new-game values after the
		// clamp.
		Assert.Equal(new[] { " HP    / 60", "      60     ", "exp  100000000", " 3", "     /  3", "     1-1" }, drawn.Select(d => d.text));
		Assert.All(drawn, d => Assert.Equal(Color.blue, d.color));
		exp.exp_no_dame = 1;
		exp.exp_chain = 4;
		Engine.Frames(2);
		// With exp_no_dame at 1 and exp_chain at 4, the chain line is drawn in red and the exp
		// line turns yellow, both in GUI and in the exp_zihyouji Text.
		Assert.Contains(GUI.drawn, d => d.text == "exp chain 4" && d.color.Equals(Color.red));
		Assert.Contains(GUI.drawn, d => d.text == "exp  100000000" && d.color.Equals(Color.yellow));
		Assert.Equal(("exp  100000000", Color.yellow), (Shown("exp_zihyouji").text, Shown("exp_zihyouji").color));
	}

	[Fact]
	public void TheOtherHudPiecesShowTheirValues()
	{
		Slider huku = Piece<hphuku>("p_slider_huku", new GameObject("hphuku").AddComponent<Slider>()).GetComponent<Slider>();
		huku.GetComponent<hphuku>()._Image = huku.gameObject.AddComponent<Image>();
		Slider huku2 = Piece<hphuku_huku>("p_slider_huku2", new GameObject("hphuku_huku").AddComponent<Slider>()).GetComponent<Slider>();
		Text level = Label<e_hyouji>(), chain = Label<chain_zihyouji>(), max = Label<max_heal_zihyouji>(), combo = Label<e_ziatcombo>();
		var ui = new GameObject("ui").AddComponent<camera_UI>();
		PlayerHPBar.player_hp = PlayerHPBar2.player_hp_2sou = 15;
		exp.exp_level = 3;
		exp.exp_p = 250;
		exp.exp_no_dame = 1;
		exp.exp_chain = 2;
		Playermove.attack_combo = 3;
		Playermove.atcombo_time = 10;
		sp._sp = 12;
		FollowCamera.TargetIndex = 1;
		Engine.Frame();
		// Both extra sliders show HP 15 out of a 60 maximum.
		Assert.Equal((15, 60, Color.blue), (huku.value, huku.maxValue, huku.GetComponent<Image>().color));
		Assert.Equal((15, 60), (huku2.value, huku2.maxValue));
		Assert.Equal("3/exp: 250", level.text);
		Assert.Equal(("exp chain 2", Color.red), (chain.text, chain.color));
		Assert.Equal(("heal     /  3", Color.blue), (max.text, max.color));
		// A combo of 3 shows as three plus signs under "power", in cyan.
		Assert.Equal(("power\n +++", Color.cyan), (combo.text, combo.color));
		Assert.Equal(12, GameObject.Find("sp_huku").GetComponent<Slider>().value);
		// With TargetIndex 1 the lock text turns yellow, and camera_UI copies the Main Camera's
		// rotation.
		Assert.Equal(Color.yellow, Shown("e_zilock").color);
		Assert.Equal(GameObject.Find("Main Camera").transform.rotation, ui.transform.rotation);
	}
}
