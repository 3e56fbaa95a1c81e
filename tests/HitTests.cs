/*
 * Checks the damage dealt to enemies and to other objects that take hits. The player's swing is
 * driven by the Attack_Start and Attack_End messages. Targets are either the Damage2 on the
 * stage's Enemy or scripts built by Foe and hit directly with E_Damage. Asserts cover HP, combo,
 * the damage text, camera lock-on, exp and chain rewards, and the heal shop's exp cost.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

// Hitting enemies.
public class HitTests
{
	readonly GameObject player, enemy;

	public HitTests()
	{
		player = FreshStage.Load();
		enemy = GameObject.Find("Enemy");
		// The enemy is moved to (0.9,1,1.5), where a swing from the player's start position
		// reaches it.
		enemy.transform.position = new Vector3(0.9f, 1, 1.5f);
		ball_E_dame.ball_ability = 0;
	}

	static readonly Vector3 One = new Vector3(1, 1, 1);

	void Swing()
	{
		// The hit window is open for 2 frames, then 12 more frames pass before the asserts.
		player.transform.SendMessage("Attack_Start");
		Engine.Frames(2);
		player.transform.SendMessage("Attack_End");
		Engine.Frames(12);
	}

	static T Foe<T>(Vector3 at) where T : Component
	{
		GameObject foe = Stage.Box("foe", at, One);
		T hp = foe.AddComponent<T>();
		var slider = new GameObject("bar").AddComponent<Slider>();
		slider.maxValue = 100;
		// Fields are set by name through reflection, and ?. skips any field the script type lacks,
		// so the same helper wires both Damage and Enemy_Damage.
		void Set(string field, object value) => typeof(T).GetField(field)?.SetValue(hp, value);
		Set("_slider", slider);
		Set("_Image", slider.gameObject.AddComponent<Image>());
		Set("_Image2", slider.gameObject.AddComponent<Image>());
		Set("_child", new GameObject("part"));
		Set("_child_damege", foe.AddComponent<MeshRenderer>().gameObject);
		return hp;
	}

	[Fact]
	public void AHitOnDamage2DealsPowerPlusComboAndTheComboRises()
	{
		var foe = enemy.GetComponent<Damage2>();
		Swing();
		// First hit: 1000 - (5 + combo 0) = 995, and combo becomes 1; the red text then reads 6.
		// The second hit takes 5 + 1 = 6, leaving 989.
		Assert.Equal((995, 1), (foe.enemy_hp, Playermove.attack_combo));
		Assert.Equal(995, GameObject.Find("enemyHP").GetComponent<Slider>().value);
		Text shown = GameObject.Find("e_zienemydame").GetComponent<Text>();
		Assert.Equal(("6", Color.red), (shown.text, shown.color));
		Swing();
		Assert.Equal((989, 2), (foe.enemy_hp, Playermove.attack_combo));
		Engine.Frames(60);
		// The damage text is cleared within 60 frames.
		Assert.Equal("", shown.text);
	}

	[Fact]
	public void TheCameraLocksOnTheHitEnemyAndComesBackWhenItDies()
	{
		// The target button is pressed before the swing, so hitting the enemy locks the camera
		// onto it.
		CrossPlatformInputManager.SetButtonDown("target");
		Engine.Frame();
		Swing();
		Assert.Same(enemy.transform, FollowCamera.lookTarget2);
		// While the player was lookTarget2, FollowCamera's ray up from its feet met its own body and
		// held tcame at 0.8 s: the camera turns once that runs out.
		Engine.Frames(48);
		Assert.InRange(Camera.main.GetComponent<FollowCamera>().horizontalAngle, 25, 40);
		Assert.Equal(Color.yellow, enemy.GetComponent<Damage2>()._Image.color);
		// Once its HP is 0, lookTarget2 returns to the player on the next frame, and the enemy is
		// gone within 90 frames.
		enemy.GetComponent<Damage2>().enemy_hp = 0;
		Engine.Frame();
		Assert.Same(player.transform, FollowCamera.lookTarget2);
		Engine.Frames(90);
		Assert.Null(GameObject.Find("Enemy"));
	}

	[Fact]
	public void TheSpecialAttackHitsHarder()
	{
		// Both are raised to y 3, keeping the enemy at the same (0.9, 1.5) offset from the player.
		player.transform.position = new Vector3(0, 3, 0);
		enemy.transform.position = new Vector3(0.9f, 3, 1.5f);
		Playermove.hissatu = 7;
		CrossPlatformInputManager.SetButtonDown("Attacking");
		Engine.Frame();
		player.transform.SendMessage("Hissatu_Start");
		Engine.Frames(2);
		// With hissatu 7 the special attack takes 20 off the enemy's 1000 HP.
		Assert.Equal(980, enemy.GetComponent<Damage2>().enemy_hp);
	}

	[Fact]
	public void DamageTakes15OrInTheSecondFormPicksMagic1AndBallsFinishItAt20Percent()
	{
		Damage foe = Foe<Damage>(new Vector3(10, 1, 10));
		Engine.Frame();
		// The first E_Damage takes 15, from 100 to 85. The second, sent with Ju_s at 1, takes no
		// HP and sets magic1 to 1 instead.
		foe.SendMessage("E_Damage");
		Playermove.Ju_s = 1;
		foe.SendMessage("E_Damage");
		Assert.Equal((85, 1), (foe.enemy_hp, Playermove.magic1));
		Engine.Frames(7);
		// Seven frames after the hits, the camera offset sits at -0.05 on x.
		Assert.Equal(-0.05f, FollowCamera.offset.x);
		var ball = new GameObject("ball").AddComponent<ball_E_dame>();
		ball.hitEffect = Engine.Prefab("burst");
		// This ballhit box is a child of the ball, and the ball object is gone 8 frames later.
		Stage.Box("ballhit", new Vector3(10, 1, 10), One, true, ball.transform).tag = "ballability";
		Engine.Frames(8);
		Assert.Null(GameObject.Find("ball"));
		// At 20 HP, 20% of the slider's 100, one ball hit destroys the foe and sets ball_ability
		// to 1.
		foe.enemy_hp = 20;
		Stage.Box("ballhit", new Vector3(10, 1, 10), One, true).tag = "ballability";
		Engine.Frames(8);
		Assert.True(foe == null);
		Assert.Equal(1, ball_E_dame.ball_ability);
	}

	[Fact]
	public void EnemyDamageTakes35ShowsItsMarkersAndPaysExpAndChainOnDeath()
	{
		Enemy_Damage foe = Foe<Enemy_Damage>(new Vector3(10, 1, 10));
		Engine.Frame();
		Assert.False(foe._Image.enabled);
		foe.SendMessage("E_Damage");
		Engine.Frame();
		// One hit takes 35, from 100 to 65, and turns on both marker images.
		Assert.Equal((65, true, true), (foe.enemy_hp, foe._Image.enabled, foe._Image2.enabled));
		// At exactly 35 HP the next hit kills. exp_chain becomes 1, _child moves to layer 18, the
		// foe is gone within 90 frames and exp_p gains 0.11.
		foe.enemy_hp = 35;
		foe.SendMessage("E_Damage");
		Engine.Frames(2);
		Assert.Equal(1, exp.exp_chain);
		Assert.Equal(18, foe._child.layer);
		Engine.Frames(90);
		Assert.True(foe == null);
		Assert.Equal(0.11f, exp.exp_p, 5);
	}

	[Fact]
	public void AHitClosesTheHitWindowSoOneSwingHitsOnce()
	{
		enemy.transform.position = new Vector3(0, 1, 30);
		// The enemy is moved away and ability1 is placed where the swing reaches, so the one hit
		// lands on ability1.
		GameObject.Find("ability1").transform.position = new Vector3(0.9f, 1, 1.5f);
		player.transform.SendMessage("Attack_Start");
		Engine.Frames(2);
		Assert.NotNull(GameObject.Find("hitEffect(Clone)"));
		Engine.Frames(20);
		// 20 frames later the AttackArea collider is off and the effect is gone, so the open swing
		// cannot hit again.
		Assert.False(player.transform.FindChild("AttackArea").GetComponent<Collider>().enabled);
		Assert.Null(GameObject.Find("hitEffect(Clone)"));
	}

	[Fact]
	public void HealLevelBuysAHealWithExpAndTheCostDoubles()
	{
		var shop = Stage.Box("shop", new Vector3(10, 1, 10), One).AddComponent<heal_level>();
		shop.gameObject.AddComponent<MeshRenderer>();
		exp.exp_p = 45;
		exp.exp_level = 10;
		Engine.Frame();
		shop.SendMessage("E_Damage");
		shop.SendMessage("E_Damage");
		// With 45 exp and a cost of 10, the first message buys a heal: both stocks go to 4, exp_p
		// to 35 and exp_level doubles to 20. The second message in the same frame buys nothing.
		Assert.Equal((4, 4, 35f, 20f), (Playermove.heal_2, Playermove.heal_1, exp.exp_p, exp.exp_level));
		Engine.Frames(61);
		shop.SendMessage("E_Damage");
		// 61 frames later the next purchase costs 20: 35 - 20 = 15, heal_2 becomes 5 and the cost
		// doubles to 40.
		Assert.Equal((5, 15f, 40f), (Playermove.heal_2, exp.exp_p, exp.exp_level));
		Engine.Frames(61);
		shop.SendMessage("E_Damage");
		// With 15 exp below the cost of 40, nothing is bought.
		Assert.Equal((5, 15f), (Playermove.heal_2, exp.exp_p));
	}

	[Fact]
	public void TestexpGives40ExpAndEnemyHPBarShowsTheSharedEnemyHP()
	{
		Stage.Box("bonus", new Vector3(10, 1, 10), One, true).AddComponent<testexp>();
		Stage.Box("rock", new Vector3(10, 1, 10), One);
		new GameObject("bar").AddComponent<EnemyHPBar>();
		EnemyHPBar.enemy_hp = 5000;
		Engine.Frames(2);
		// The testexp trigger overlapping the rock box adds 40 exp and sets the shared enemy HP
		// from 5000 to 1000.
		Assert.Equal(40, exp.exp_p);
		Assert.Equal(1000, EnemyHPBar.enemy_hp);
		EnemyHPBar.enemy_hp = 40;
		Engine.Frame();
		// The enemyHP slider shows the static EnemyHPBar.enemy_hp one frame after it is changed.
		Assert.Equal(40, GameObject.Find("enemyHP").GetComponent<Slider>().value);
	}
}
