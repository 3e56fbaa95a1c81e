// The host: the engine's part that a scene file and the player's device play in Unity. It builds
// the scenes out of the project's classes and drives frames with input read from standard input.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using UnityStandardAssets.ImageEffects;

public static class Stage
{
	public static readonly string[] Buttons = { "Jumping", "Attacking", "Kaihing", "Dashing", "Change", "kaijo", "heal", "up", "down", "left", "right", "target" };
	public static readonly string[] Hud = { "e_zihyouji", "e_zi2hyouji", "exp_zihyouji", "e_zimagic", "e_zilock", "heal_zihyouji", "e_zienemydame" };

	public static void Register()
	{
		Engine.RegisterScene("title_h", () => new GameObject("title").AddComponent<title_h>());
		Engine.RegisterScene("Loading_h", () => new GameObject("loading").AddComponent<loading_h>());
		Engine.RegisterScene("1-1", Build);
	}

	public static GameObject Box(string name, Vector3 position, Vector3 size, bool trigger = false, Transform parent = null)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent;
		go.transform.position = position;
		var box = go.AddComponent<BoxCollider>();
		box.size = size;
		box.isTrigger = trigger;
		return go;
	}

	static GameObject Effect(string name)
	{
		GameObject fx = Engine.Prefab(name);
		fx.AddComponent<ParticleSystem>();
		return fx;
	}

	static Text Text(string name, Transform hud)
	{
		var go = new GameObject(name);
		go.transform.parent = hud;
		return go.AddComponent<Text>();
	}

	static Slider Slider(string name, Transform hud, float max)
	{
		var go = new GameObject(name);
		go.transform.parent = hud;
		var slider = go.AddComponent<Slider>();
		slider.maxValue = max;
		return slider;
	}

	static T Child<T>(GameObject parent, string name) where T : Component
	{
		var go = new GameObject(name);
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		return go.AddComponent<T>();
	}

	// Stage 1-1: what a played stage holds.
	public static void Build()
	{
		new GameObject("sp").AddComponent<sp>();
		new GameObject("exp").AddComponent<exp>();
		new GameObject("C_sp").AddComponent<C_sp>();
		new GameObject("manager").AddComponent<manager>();
		Box("Ground", new Vector3(0, -0.5f, 0), new Vector3(200, 1, 200));

		var player = new GameObject("Player") { tag = "Player", layer = 13 };
		player.transform.localScale = new Vector3(10, 10, 10);
		var body = player.AddComponent<CharacterController>();
		body.center = new Vector3(0, 0.1f, 0);
		body.radius = 0.05f;
		body.height = 0.2f;
		player.AddComponent<Animator>();
		player.AddComponent<CharacterStatus>();
		Child<MeshRenderer>(player, "P_body");
		GameObject attack = Box("AttackArea", new Vector3(0, 1, 1), new Vector3(0.1f, 0.2f, 0.15f), true, player.transform);
		attack.AddComponent<AttackArea>().hitEffect = Effect("hitEffect");
		GameObject chaser = Engine.Prefab("toujou1");
		chaser.AddComponent<oikakeru_h>();
		var move = player.AddComponent<Playermove>();
		move.toujou1 = chaser;
		move.hitEffect = Effect("heal");
		move.hitEffect2 = Effect("magic2");
		move.hitEffect3 = Effect("magic3");
		move.hitEffect4 = Effect("magic4");
		move.hitEffect5 = Effect("magic5");
		move.hitEffect6 = Effect("magic6");
		player.AddComponent<Damage_p>().hitEffect = Effect("damage");

		var cam = new GameObject("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera>();
		cam.AddComponent<ScreenOverlay>();
		cam.AddComponent<Grayscale>();
		cam.AddComponent<NoiseAndGrain>();
		cam.AddComponent<NoiseAndScratches>();
		cam.AddComponent<CameraMotionBlur>();
		cam.AddComponent<MotionBlur>();
		cam.AddComponent<Vortex>();
		var effects = cam.AddComponent<CameraEffectController>();
		effects.image1 = new Texture2D();
		effects.image2 = new Texture2D();
		cam.AddComponent<InputManager>();
		var follow = cam.AddComponent<FollowCamera>();
		cam.AddComponent<c_c>();

		Transform hud = new GameObject("HUD").transform;
		Slider hp = Slider("playerHP", hud, 60);
		hp.gameObject.AddComponent<PlayerHPBar>()._Image = hp.gameObject.AddComponent<Image>();
		Slider("playerHP2", hud, 60).gameObject.AddComponent<PlayerHPBar2>();
		Slider spBar = Slider("sp_huku", hud, 30);
		spBar.gameObject.AddComponent<sp_huku>().p_sp_slider_huku = spBar;
		Text ezihyouji = Text("e_zihyouji", hud);
		ezihyouji.gameObject.AddComponent<e_zihyouji>().scoreText = ezihyouji;
		Text ezi2hyouji = Text("e_zi2hyouji", hud);
		ezi2hyouji.gameObject.AddComponent<e_zi2hyouji>().scoreText = ezi2hyouji;
		Text expzihyouji = Text("exp_zihyouji", hud);
		expzihyouji.gameObject.AddComponent<exp_zihyouji>().scoreText = expzihyouji;
		Text ezimagic = Text("e_zimagic", hud);
		ezimagic.gameObject.AddComponent<e_zimagic>().scoreText = ezimagic;
		Text ezilock = Text("e_zilock", hud);
		ezilock.gameObject.AddComponent<e_zilock>().scoreText = ezilock;
		Text healzihyouji = Text("heal_zihyouji", hud);
		healzihyouji.gameObject.AddComponent<heal_zihyouji>().scoreText = healzihyouji;

		GameObject enemy = Box("Enemy", new Vector3(0, 1, 8), new Vector3(1, 2, 1));
		enemy.tag = "Enemy";
		var damage = enemy.AddComponent<Damage2>();
		damage._slider = Slider("enemyHP", hud, 1000);
		damage._Image = damage._slider.gameObject.AddComponent<Image>();
		damage._child_damege = Child<MeshRenderer>(enemy, "body").gameObject;
		Text dame = Text("e_zienemydame", hud);
		damage.TargetObject = dame.gameObject;
		dame.gameObject.AddComponent<e_zienemydame>().scoreText = dame;
		follow.lookTarget_resetcamera = enemy.transform;

		GameObject ability = Box("ability1", new Vector3(4, 1, 4), new Vector3(1, 1, 1));
		ability.AddComponent<ability1>()._child_damege = Child<MeshRenderer>(ability, "body").gameObject;
		Box("Jump_dai", new Vector3(-6, 0.25f, 6), new Vector3(2, 0.5f, 2), true).AddComponent<Jump_dai>();
	}

	// Holds one line's inputs (key names, Axis=value, touch buttons, GUI button texts) for its frames.
	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || !int.TryParse(words[0], out int frames)) return;
		foreach (string w in words.Skip(1))
			if (w.Contains('=')) Input.SetAxis(w.Split('=')[0], float.Parse(w.Split('=')[1]));
			else if (Enum.TryParse(w, out KeyCode key)) Input.SetKey(key, true);
			else if (Buttons.Contains(w)) CrossPlatformInputManager.SetButtonDown(w);
			else GUI.Click(w);
		for (int i = 0; i < frames && !Application.quit; i++) Engine.Frame();
		Input.Reset();
		foreach (string b in Buttons) CrossPlatformInputManager.SetButtonUp(b);
	}

	public static string Report()
	{
		GameObject player = GameObject.Find("Player");
		string s = "scene " + Application.loadedLevelName;
		if (player != null)
			s += $"  player {player.transform.position}  HP {PlayerHPBar.player_hp:0.0}  SP {sp._sp:0.0}  exp {exp.exp_p:0}";
		foreach (string name in Hud)
			if (GameObject.Find(name)?.GetComponent<Text>() is Text t && t.text != "") s += $"\n  {name}: {t.text}";
		foreach (GUI.Drawing d in GUI.drawn.Where(d => d.text != null)) s += "\n  label:" + d.text;
		return s;
	}
}

public static class Program
{
	public static void Main()
	{
		Stage.Register();
		Engine.LoadScene("title_h");
		Console.WriteLine(Stage.Report());
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null)
		{
			Stage.Run(line);
			Console.WriteLine(Stage.Report());
		}
	}
}
