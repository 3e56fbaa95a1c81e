/*
 * Drives a Unity player character: each frame Update counts down a set of timers, reads keyboard,
 * joystick and CrossPlatformInput buttons, moves the CharacterController, sets Animator bools, and
 * writes state into public static fields that other classes such as PlayerHPBar, FollowCamera,
 * AttackArea and sp also use. Later steps are scheduled with Invoke by method name, so renaming
 * those private methods stops them from running. Seventeen magic flags select an effect that
 * Magic_Start applies and the O key cancels. When HP reaches 0 the scene reloads; statics outlive
 * that reload, so Start resets them.
 */
using UnityEngine;

using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Update needs a CharacterController and an Animator on the same GameObject; the
/// CharacterController is cached in Start, while GetComponent&lt;Animator&gt;() is looked up again
/// at each use.
/// </summary>
public class Playermove : MonoBehaviour
{
	public static int attack_power = 5;
	public static int hissatu_power = 10;
	/// <summary>
	/// Ranges 0 to 7: Update clamps anything above 7, and while it is above 1 it loses one step
	/// every 20 s of hissatu_time. An attack input with hissatu exactly 7 and hissatu_J 1 plays the
	/// Hissatu animation instead of a normal attack.
	/// </summary>
	public static int hissatu = 1;

	/// <summary>
	/// Seconds left before hissatu drops one step; Update lowers it only while hissatu_t is 1 and
	/// puts it back to 20 whenever hissatu falls below 1. Example: hissatu 7 with nothing else
	/// happening becomes 6 after 20 s, reaches 1 after 120 s, and then settles at 1.
	/// </summary>
	public static float hissatu_time = 20;
	/// <summary>
	/// Remaining heal_up uses; each successful heal_up takes one. Start refills it from heal_2 only
	/// when PlayerHPBar.hpd is 0, and hp() sets hpd to 1 just before its reload, so that reload
	/// does not refill it.
	/// </summary>
	public static int heal_1 = 3;
	public static int heal_2 = 3;

	/// <summary>
	/// Scales moveDirection after it is built from the input axes. Walking speed comes from the
	/// fixed 5 in controller.Move and LookRotation ignores length, so this value only changes
	/// whether the 0.1 walk threshold is passed.
	/// </summary>
	private float fSpeed = 5.0f;
	public float speed = 0.01f;
	/// <summary>
	/// Static countdown lowered each frame in Update; the Osu animation is on while it is above 0,
	/// so assigning a positive value plays it for that many seconds.
	/// </summary>
	public static float osu_action = -1f;
	public Vector3 targetDirection;
	public Vector3 targetDirection2;
	/// <summary>
	/// Reach of the surface raycasts for the side, front and back orientations and of the muki_j 0
	/// jump-permission ray; the muki_j 0 landing ray uses 0.4 and the muki_j 3 rays use 1.0
	/// instead.
	/// </summary>
	private float RayLength = 0.5f;
	private int slideSpeed = -3;
	private Vector3 moveDirection2;
	/// <summary>
	/// Camera-relative walk direction with y zeroed and scaled by fSpeed; it is rebuilt only while
	/// the input-movement block in Update runs, so it keeps its last value while idoo or idoo_s
	/// block movement.
	/// </summary>
	public Vector3 moveDirection = Vector3.zero;
	/// <summary>
	/// HP_hyouji and SP_hyouji are copied each frame from PlayerHPBar.player_hp and sp._sp; this
	/// class does not read them back.
	/// </summary>
	public float HP_hyouji;
	public float SP_hyouji;

	/// <summary>
	/// Set to 1 between StartKaihiHit and EndKaihiHit; while it is 1 and input movement is allowed,
	/// Update pushes the character forward 2 units per second.
	/// </summary>
	public static int ioo;
	/// <summary>
	/// Movement lock: any value other than 0 skips the whole input-movement block in Update. Most
	/// *_Start methods set it to 1 and their *_End partner sets it back to 0, so an animation that
	/// starts but never reaches its end leaves the player unable to walk.
	/// </summary>
	public static int idoo;
	/// <summary>
	/// 1 on frames where the player walks under input, 0 when input is below the threshold; the
	/// dash inputs read it to decide whether to add forward motion and the Dash animation.
	/// </summary>
	public static int ido_sei;
	/// <summary>
	/// Input is read only while this is 0; the death branch of Update sets it to 1 and, in this
	/// class, only Start clears it.
	/// </summary>
	public static int i_sei;
	/// <summary>
	/// While 1, Update lifts the character 10 units per second along its up axis; Callin2 clears
	/// it.
	/// </summary>
	public int i_se;

	/// <summary>
	/// The camera whose forward and right axes turn stick input into world directions.
	/// </summary>
	public GameObject Obj;

	/// <summary>
	/// Seconds until the next toujou1 spawn: 100 for the first one after Start, then 70 between
	/// spawns.
	/// </summary>
	public float time_nerau;

	/// <summary>
	/// Prefab that Update spawns each time time_nerau runs out, placed 10 units toward world -z
	/// from the player.
	/// </summary>
	public GameObject toujou1;

	/// <summary>
	/// Runs on every scene load, including the reload hp() triggers after death. Static fields keep
	/// their values across that reload, so each one gameplay changes has to be reset here or it
	/// carries over.
	/// </summary>
	void Start(){

		time_nerau = 100;
		// Lets the next magic3 cast reach heal_up.
		frag1 = true;
		if (PlayerHPBar.hpd == 0){
			heal_1 = heal_2;
		}


		characterController = GetComponent<CharacterController>();



		// A scene object named exactly "Main Camera" must exist when Start runs; movement in
		// Update reads its axes every frame.
		Obj = GameObject.Find ("Main Camera").gameObject;
		camera_down = 0;
		idoo = 0;
		dead = 0;
		i_sei = 0;
		ioo = 0;
		// Clears the hit flag in case the player died in the middle of an attack phase that had
		// set it.
		AttackArea.Hitenabled = 0;

		hissatu = 1;
		hissatu_ht = 0;
		Ju_s = 0;

		// sp._sp goes back to 30, the same value the magic cancels write.
		sp.spp = 0;
		sp._sp = 30;

		kaijo_mg0 = 0;
		change_mg0 = 0;

		magic1 = 0;
		magic2 = 0;
		magic3 = 0;
		// The other magics, gravity and orientation, and a special attack's grey screen and slowed
		// time, would also carry over from a death.
		sp0_after();
		monokuro = 0;
		Time.timeScale = 1f;

		// The death branch in Update sets camera_down to 1; clearing it here ends that state in
		// the reloaded scene.
		camera_down = 0;
		camera_damage = 0;

		heal_suu = 0;
		speed_yuka = 0;

		tobu = 0;

		// The seven hissatu_sk flags start cleared, so no Hisatu1–Hisatu7 step is recorded on a
		// fresh load.
		hissatu_sk1 = 0;
		hissatu_sk2 = 0;
		hissatu_sk3 = 0;
		hissatu_sk4 = 0;
		hissatu_sk5 = 0;
		hissatu_sk6 = 0;
		hissatu_sk7 = 0;
		
		// p_scale 0 makes Update restore the normal 10,10,10 scale.
		p_scale = 0;
	}
	/// <summary>
	/// Heals only while heal_1 is above 0. Whether or not it healed, it schedules heal_up2 to set
	/// frag1 back to true 0.5 s later; Magic_Start sets frag1 to false right after calling this, so
	/// magic3 can reach it again only after that delay. Example: with heal_1 at 3, three calls heal
	/// and the fourth only re-arms frag1.
	/// </summary>
	private void heal_up(){
		if (heal_1 >0)
		{
			GameObject healEffect = Instantiate(hitEffect, transform.position,Quaternion.identity) as GameObject;  
			healEffect.transform.localPosition = transform.position + new Vector3(0,0.5f,0);
			Destroy(healEffect, 0.8f); 
			
			// Sets HP to a fixed 60 instead of adding, so a heal at 55 HP gives only 5.
			PlayerHPBar.player_hp = 60;
			PlayerHPBar2.player_hp_2sou = 60;
			heal_1--;

		}

		Invoke("heal_up2", 0.5f);
	}
	private void heal_up2(){
		frag1 = true;

	}
	/// <summary>
	/// Invoked 0.5 s after an attack input starts the Hissatu animation, ending the window in which
	/// hissatu_damage is 1.
	/// </summary>
	private void	His(){
		
		hissatu_damage = 0;

	}
	/// <summary>
	/// Invoked 0.3 s after Jump_Attack_Start. Setting hissatu to 0 hands the choice to Update: it
	/// stays 0 while hissatu_ht is between 0 and 10, otherwise Update sets it to 1 and resets
	/// hissatu_time to 20.
	/// </summary>
	private void Hisatu0()
	{
		
		hissatu = 0;
		
	}
	/// <summary>
	/// Hisatu1 to Hisatu7 each record one step in their hissatu_sk flag and clear an Animator bool:
	/// Hisatu1 and Hisatu2 both clear Hissatu1, and HisatuN for N from 3 to 7 clears Hissatu(N-1).
	/// Once all seven flags are 1, Update clears them together in the same frame.
	/// </summary>
	private void Hisatu1()
	{
		hissatu_sk1 = 1;
		GetComponent<Animator>().SetBool("Hissatu1", false);
		
	}
	private void Hisatu2()
	{
		hissatu_sk2 = 1;
		GetComponent<Animator>().SetBool("Hissatu1", false);
		
	}
	private void Hisatu3()
	{
		hissatu_sk3 = 1;
		GetComponent<Animator>().SetBool("Hissatu2", false);
		
	}
	private void Hisatu4()
	{
		hissatu_sk4 = 1;
		GetComponent<Animator>().SetBool("Hissatu3", false);
		
	}
	
	private void Hisatu5()
	{
		hissatu_sk5 = 1;
		GetComponent<Animator>().SetBool("Hissatu4", false);
		
	}
	
	private void Hisatu6()
	{
		hissatu_sk6 = 1;
		GetComponent<Animator>().SetBool("Hissatu5", false);
		
	}
	private void Hisatu7()
	{
		hissatu_sk7 = 1;
		GetComponent<Animator>().SetBool("Hissatu6", false);
		
	}

	/// <summary>
	/// Invoked 0.5 s after Magic_Start with magic17 on; from then on holding Space in Update lifts
	/// the player and spends sp._sp.
	/// </summary>
	private void magic17_kuutyuu ()
	{
		kuutyuu_s = 1;
		change_mg0 = 1;
	}
	/// <summary>
	/// Clears i_se, ending the upward push it enables in Update.
	/// </summary>
	private void Callin2 ()
	{
		i_se = 0;
	}
	/// <summary>
	/// Invoked 0.5 s after a jump starts. Clearing jump ends the 12 units per second lift; against
	/// the 10 units per second downward pull of gravity 2 that is a net rise of about 1 unit over
	/// the 0.5 s. gtime 1 blocks another jump until the ground ray in Update sets it back to 0.
	/// </summary>
	private void Ju()
	{
		
		jump = 0;
		gtime = 1;
		GetComponent<Animator>().SetBool("Jump", false);
		
	}
	/// <summary>
	/// Invoked 0.5 s after the airborne second jump; clears jump2 and the Jump_kaiten bool and sets
	/// gtime to 1.
	/// </summary>
	private void Ju2()
	{
		
		jump2 = 0;
		gtime = 1;
		GetComponent<Animator>().SetBool("Jump_kaiten", false);
		
	}
	/// <summary>
	/// Invoked 1.3 s after death is confirmed. Sets PlayerHPBar.hpd to 1 so Start keeps heal_1,
	/// clears exp.exp_no_dame, then reloads the current scene by name; the reload destroys this
	/// object, so the other hp calls Update queued meanwhile do not run.
	/// </summary>
	private void hp()
	{
		PlayerHPBar.hpd = 1;
		exp.exp_no_dame = 0;
		Application.LoadLevel(Application.loadedLevelName);
		
	}
	/// <summary>
	/// Invoked 0.3 s after HP first reaches 0; dead 1 switches Update's death branch from playing
	/// Down to scheduling hp(). Update queues this every frame while dead is 0, so several copies
	/// fire, all writing the same value.
	/// </summary>
	private void dam()
	{
		dead = 1;
		
	}
	private void rakka()
	{
		GetComponent<Animator>().SetBool("Down", false);
		
	}
	private void heal_hp()
	{
	
	}
	
	/// <summary>
	/// Clears magic1–magic17 except magic11, plus mg_destroy, sp.spp and change_mg0. sp._sp is
	/// refilled to 30 only when kaijo_mg0 is 0, so with kaijo_mg0 set a cancel keeps the current
	/// amount. Because magic11 stays set, its O-key cancel follows this with Magic_all0.
	/// </summary>
	private void elseMagic_all()
	{
		magic1 = 0;
		magic2 = 0;
		magic3 = 0;
		magic4 = 0;
		magic5 = 0;
		magic6 = 0;
		magic7 = 0;
		magic8 = 0;
		magic9 = 0;
		magic10 = 0;
		magic12 = 0;
		magic13 = 0;
		magic14 = 0;
		magic15 = 0;
		magic16 = 0;
		magic17 = 0;
		
		mg_destroy = 0;
		sp.spp = 0;
		change_mg0 = 0;
		if (kaijo_mg0 == 0) {
			sp._sp = 30;
		}
	}
	/// <summary>
	/// Invoked 0.1 s after the O key cancels one of magic6–magic10, whose orientation reset has
	/// already run; clears the same flags as elseMagic_all without touching sp, mg_destroy or
	/// magic11. Until it runs the flag is still 1, so Update keeps locking dash and kaihi for those
	/// 0.1 s.
	/// </summary>
	private void Magic6_10()
	{
		magic1 = 0;
		magic2 = 0;
		magic3 = 0;
		magic4 = 0;
		magic5 = 0;
		magic6 = 0;
		magic7 = 0;
		magic8 = 0;
		magic9 = 0;
		magic10 = 0;
		magic12 = 0;
		magic13 = 0;
		magic14 = 0;
		magic15 = 0;
		magic16 = 0;
		magic17 = 0;
		change_mg0 = 0;
	}
	/// <summary>
	/// Clears every magic flag, magic11 included, and change_mg0; invoked 0.1 s after the O key
	/// cancels magic11, magic12 or magic14.
	/// </summary>
	private void Magic_all0()
	{
		magic1 = 0;
		magic2 = 0;
		magic3 = 0;
		magic4 = 0;
		magic5 = 0;
		magic6 = 0;
		magic7 = 0;
		magic8 = 0;
		magic9 = 0;
		magic10 = 0;
		magic11 = 0;
		magic12 = 0;
		magic13 = 0;
		magic14 = 0;
		magic15 = 0;
		magic16 = 0;
		magic17 = 0;
		change_mg0 = 0;
	}
	/// <summary>
	/// ma_zishaku1 and ma_zishaku2 run 0.1 s after a magic12 cast and flip magic_zishaku, so casts
	/// alternate: with magic_zishaku 0 a cast sets SN_zishaku 1 and then magic_zishaku 1; the next
	/// cast sets SN_zishaku 2 and flips it back to 0.
	/// </summary>
	private void ma_zishaku1(){
		magic_zishaku = 1;
	}
	private void ma_zishaku2(){
		magic_zishaku = 0;
	}
	/// <summary>
	/// Called from Start and invoked by Update when sp._sp drops to 0.2 or below with a magic on.
	/// Clears magic1, magic2 and magic4–magic17 and puts gravity, orientation, camera flip, scale,
	/// flight and the magic11, magic12, magic14 and magic15 state fields back to the values Start
	/// uses.
	/// </summary>
	private void sp0_after()
	{
		CancelInvoke("sp0_after");
		magic1 = 0;
		magic2 = 0;
		
		change_mg0 = 0;
		sp._sp = 30;
		
		magic4 = 0;
		magic5 = 0;
		magic6 = 0;
		magic7 = 0;
		magic8 = 0;
		magic9 = 0;
		magic10 = 0;
		magic11 = 0;
		magic12 = 0;
		magic13 = 0;
		magic14 = 0;
		magic15 = 0;
		magic16 = 0;
		magic17 = 0;
		
		kuutyuu_s = 0;
		magic_osi = 0;
		magic_juuryoku = 0;
		toumei_arawareru = 0;
		SN_zishaku = 0;
		S_zi = 0;
		N_zi = 0;
		
		p_scale = 0;
		muki_j = 0;
		muki_kaiten = 0;
		FollowCamera.c_hhanten = 0;
		FollowCamera.t_hanten = 0;
		// gravity 2 is the 10 units per second pull along the player's -up axis.
		gravity = 2;
		h_muki = 0;
		gmuki = 0;
		tobu = 0;
		hidari_hanntenn = 0;
	}
	
	/// <summary>
	/// Order inside this method matters: timers are lowered first, then magic flags set lockouts,
	/// then forced moves and ground checks run, and only after that are inputs read, so a lockout
	/// set earlier in a frame already blocks an input read later in the same frame.
	/// </summary>
	void Update()
	{


		// Every 70 s (100 s for the first) sets oikakeru_h.oi to 50 and spawns a toujou1 copy 10
		// units toward world -z from the player.
		time_nerau -= Time.deltaTime;
		if (time_nerau < 0){
			time_nerau = 70;
			oikakeru_h.oi = 50;
			GameObject toujou2 = Instantiate(toujou1, transform.position,Quaternion.identity) as GameObject;  
			toujou2.transform.localPosition = transform.position + new Vector3(0,0,-10);
		}

		//タッチ操作可能に設定
		Input.multiTouchEnabled = true;
		// vsyncの切り替え
		QualitySettings.vSyncCount = 0;
		// 60FPSに設定
		Application.targetFrameRate = 60;
		
		// These countdowns are lowered with no floor and go negative; code arms one by assigning a
		// positive number of seconds and tests it against 0. Example: Attack_s = 1 blocks the
		// attack inputs for one second of scaled time, which is ten real seconds while
		// Hissatu_Start holds timeScale at 0.1.
		stime -= Time.deltaTime;
		dtime -= Time.deltaTime;
		i_ds -= Time.deltaTime;
		s_s -= Time.deltaTime;
		Kaihi_s -= Time.deltaTime;
		Attack_s -= Time.deltaTime;
		Change_s -= Time.deltaTime;
		mghorming_tuiseki -= Time.deltaTime;
		
		idoo_s -= Time.deltaTime;
		htime -= Time.deltaTime;
		mg_rakka2 -= Time.deltaTime;
		osu_action -= Time.deltaTime;
		atcombo_time -= Time.deltaTime;
		
		HP_hyouji = PlayerHPBar.player_hp;
		SP_hyouji = sp._sp;

		// m1–m17 mirror the static magic flags in public instance fields; Unity's Inspector shows
		// instance fields but not static ones.
		m1 = magic1;
		m2 = magic2;
		m3 = magic3;
		m4 = magic4;
		m5 = magic5;
		m6 = magic6;
		m7 = magic7;
		m8 = magic8;
		m9 = magic9;
		m10 = magic10;
		m11 = magic11;
		m12 = magic12;
		m13 = magic13;
		m14 = magic14;
		m15 = magic15;
		m16 = magic16;
		m17 = magic17;

		// mot_sei mirrors the static m_se the same way.
		mot_sei = m_se;
		
		if (magic1 == 1) {
			change_mg0 = 1;
			// While magic1 is on, s_s is held at 1 and Attack_s and Kaihi_s at 0.1 every frame, so
			// dash, attack and kaihi stay blocked; attack and kaihi free up 0.1 s after the flag
			// clears and dash after 1 s.
			s_s = 1;
			Attack_s = 0.1f;
			Kaihi_s = 0.1f;
			
			// 0.2 is the cut-off for "out of magic points". spp = 0 stops the drain. Because the
			// condition stays true until the reset runs, Invoke is queued again each frame for the
			// 0.5 s before sp0_after fires; the first to fire cancels the rest.
			if (sp._sp <= 0.2f) {
				sp.spp = 0;
				Invoke("sp0_after", 0.5f);
			}
		}
		// magic2 only marks change_mg0 and watches sp._sp; it sets no lockout here.
		if (magic2 == 1) {
			
			
			change_mg0 = 1;
			if (sp._sp <= 0.2f) {
				sp.spp = 0;
				Invoke("sp0_after", 0.5f);			
			}
		}
		if (magic3 == 1) {
			if (sp._sp <= 0.2f) {
				
			}
		}
		if (magic4 == 1) {
			change_mg0 = 1;
			s_s = 1;
			Attack_s = 0.1f;
			Kaihi_s = 0.1f;
			if (sp._sp <= 0.2f) {
				sp.spp = 0;
				Invoke("sp0_after", 0.5f);
			}
		}
		if (magic5 == 1) {
			change_mg0 = 1;
			s_s = 1;
			Attack_s = 0.1f;
			Kaihi_s = 0.1f;
			if (sp._sp <= 0.2f) {
				sp.spp = 0;
				Invoke("sp0_after", 0.5f);
			}
		}
		// magic6 to magic16 hold s_s at 1 and Kaihi_s at 0.1 but leave Attack_s alone, so attacks
		// remain possible while they are on.
		if (magic6 == 1) {
			change_mg0 = 1;
			s_s = 1;
			Kaihi_s = 0.1f;
			if (sp._sp <= 0.2f) {
				sp.spp = 0;
				Invoke("sp0_after", 0.5f);
			}
		}
		if (magic7 == 1) {
			change_mg0 = 1;
			s_s = 1;
			Kaihi_s = 0.1f;
			if (sp._sp <= 0.2f) {
				sp.spp = 0;
				Invoke("sp0_after", 0.5f);
			}
		}
		if (magic8 == 1) {
			change_mg0 = 1;
			s_s = 1;
			Kaihi_s = 0.1f;
			if (sp._sp <= 0.2f) {
				sp.spp = 0;
				Invoke("sp0_after", 0.5f);
			}
		}
		if (magic9 == 1) {
			change_mg0 = 1;
			s_s = 1;
			Kaihi_s = 0.1f;
			if (sp._sp <= 0.2f) {
				sp.spp = 0;
				Invoke("sp0_after", 0.5f);
			}
		}
		if (magic10 == 1) {
			change_mg0 = 1;
			s_s = 1;
			Kaihi_s = 0.1f;
			if (sp._sp <= 0.2f) {
				sp.spp = 0;
				Invoke("sp0_after", 0.5f);
			}
		}
		if (magic11 == 1) {
			change_mg0 = 1;
			s_s = 1; 
			Kaihi_s = 0.1f;
			if (sp._sp <= 0.2f) {
				sp.spp = 0;
				Invoke("sp0_after", 0.5f);
			}
		}
		if (magic12 == 1) {
			change_mg0 = 1;
			s_s = 1;
			Kaihi_s = 0.1f;
			if (sp._sp <= 0.2f) {
				sp.spp = 0;
				Invoke("sp0_after", 0.5f);
			}
		}
		if (magic13 == 1) {
			change_mg0 = 1;
			s_s = 1;
			Kaihi_s = 0.1f;
			if (sp._sp <= 0.2f) {
				sp.spp = 0;
				Invoke("sp0_after", 0.5f);
			}
		}
		if (magic14 == 1) {
			change_mg0 = 1;
			s_s = 1;
			Kaihi_s = 0.1f;
			if (sp._sp <= 0.2f) {
				sp.spp = 0;
				Invoke("sp0_after", 0.5f);
			}
		}
		if (magic15 == 1) {
			change_mg0 = 1;
			s_s = 1;
			Kaihi_s = 0.1f;
			if (sp._sp <= 0.2f) {
				sp.spp = 0;
				Invoke("sp0_after", 0.5f);
			}
		}
		if (magic16 == 1) {
			change_mg0 = 1;
			s_s = 1;
			Kaihi_s = 0.1f;
			if (sp._sp <= 0.2f) {
				
				// magic16 also clears doku_suityuu as soon as sp._sp runs low, 0.5 s before
				// sp0_after resets the rest.
				doku_suityuu = 0;
				sp.spp = 0;
				Invoke("sp0_after", 0.5f);
			}
		}
		// magic17 watches sp._sp but sets no lockout, so every action stays available while
		// flying.
		if (magic17 == 1) {
			if (sp._sp <= 0.2f) {
				sp.spp = 0;
				Invoke("sp0_after", 0.5f);
			}
		}
		if (atcombo_time > 0) {
		}
		// A combo lapses once atcombo_time runs out, and the next check caps attack_combo at 10.
		if (atcombo_time < 0) {
			attack_combo = 0;
		}
		if (attack_combo > 10) {
			attack_combo = 10;
		}
		if (magic_juuryoku == 0) {
		}
		// While magic_juuryoku is 1, R, X and the *_muki_dead fields follow the current position
		// every frame.
		if (magic_juuryoku == 1) {
			R = transform.position.y;
			X = transform.position.y;
			
			RX_muki_dead = transform.position.x;
			X_muki_dead = transform.position.x;
			
			Z_muki_dead = transform.position.z;
			RZ_muki_dead = transform.position.z;
		}
		// The flying bools are forced off whenever magic17 is 0.
		if (magic17 == 0) {
			GetComponent<Animator>().SetBool("Fly2", false);
			GetComponent<Animator>().SetBool("Fly1", false);
		}
		// Motu1 is the inverse of CharacterMove0.GravityEnabled; values other than 0 and 1 leave
		// it unchanged.
		if (CharacterMove0.GravityEnabled == 1) {
			GetComponent<Animator>().SetBool("Motu1", false);
		}
		if (CharacterMove0.GravityEnabled == 0) {
			GetComponent<Animator>().SetBool("Motu1", true);
			
		}
		// At exactly 0 neither branch runs and Osu keeps its last value.
		if (osu_action < 0) {
			GetComponent<Animator>().SetBool("Osu", false);
		}
		if (osu_action > 0f) {
			GetComponent<Animator>().SetBool("Osu", true);	
		}
		hissatu_ht -= Time.deltaTime;
		camera_dasshu_time -= Time.deltaTime;
		i_m -= Time.deltaTime;
		// SN_zishaku 1 turns on N_zi, 2 turns on S_zi and 0 clears both; any other value leaves
		// them as they were.
		if (SN_zishaku == 0) {
			N_zi = 0;
			S_zi = 0;
		}
		if (SN_zishaku == 1) {
			N_zi = 1;
			S_zi = 0;
		}
		if (SN_zishaku == 2) {
			S_zi =1;
			N_zi = 0;
		}
		// sui_ki 1 sets only Swimming1; Swimming2 follows Space in the suityuu_s block below.
		if (sui_ki == 0) {
			GetComponent<Animator>().SetBool("Swimming1",false);
			GetComponent<Animator>().SetBool("Swimming2",false);
		}
		if (sui_ki == 1) {
			GetComponent<Animator>().SetBool("Swimming1",true);
		}
		// Scale is rewritten every frame from p_scale: 10,10,10 normally and 40,1,40 for the wall
		// orientations of magic7–magic10. The 40,4,40 scale the Space jumps set further down lasts
		// only until the next frame passes through here.
		if (p_scale == 0) {
			transform.localScale = new Vector3(10,10,10);
		}
		if (p_scale == 1) {
			transform.localScale = new Vector3(40,1,40);
		}
		// hissatu_time runs only while hissatu_t is 1, which the hissatu > 1 check below sets.
		if (hissatu_t == 1) {
			hissatu_time -= Time.deltaTime;
		}

		ptime -= Time.deltaTime;

		if (camera_dasshu_time <0 ) {
			camera_dasshu = 0;
		}

		if (magic1 == 0 && magic2 == 0 && magic3 == 0 && magic4 == 0 && magic5 == 0 && magic6 == 0 && magic7 == 0 && magic8 == 0 && magic9 == 0 && magic10 == 0 && magic11 == 0 && magic12 == 0 && magic13 == 0 && magic14 == 0 && magic15 == 0 && magic16 == 0 && magic17 == 0) {
		}
		// With Ju_s 1, magic1 lowers s_s from the 1 set above to 0.1, and magic2, which set no
		// lockout above, now gets s_s and Kaihi_s at 0.1; both keep dash and kaihi blocked while
		// on.
		if (magic1 == 1) {
			if (Ju_s == 0) {
			}
			if (Ju_s == 1) {
				Kaihi_s = 0.1f;
				s_s = 0.1f;
			}
			
		}
		if (magic2 == 1) {
			if (Ju_s == 0) {
			}
			if (Ju_s == 1) {
				Kaihi_s = 0.1f;
				s_s = 0.1f;
			}
			

		}
		if (magic3 == 1) {
		
		}
		if (magic4 == 1) {
			
		}
		if (magic5 == 1) {
			
		}
		if (magic6 == 1) {
			
		}
		if (magic7 == 1) {
			
		}
		if (magic8 == 1) {
			
		}
		if (magic9 == 1) {
			
		}
		if (magic10 == 1) {
			
		}
		if (magic11 == 1) {
			
		}
		if (magic12 == 1) {
			
		}
		if (magic13 == 1) {
			
		}
		if (magic14 == 1) {
			
		}
		if (magic15 == 1) {
		}
		if (magic16 == 1) {
		}
		if (magic17 == 1) {
			
		}
	
		
		// Runs every frame while HP is 0 or below, locking all actions for 0.5 s and writing death
		// values into camera_down, the music statics, sp.spp, PlayerHPBar.player_hp_jojo and
		// c_c.Ca_f. Sequence: Down plays and dam is queued; 0.3 s later dead is 1, so hp is queued
		// each frame and the first fires 1.3 s later, reloading the scene about 1.6 s after HP hit
		// 0.
		if (PlayerHPBar.player_hp <= 0) {
			camera_down = 1;
			musi_con2.music_c = 0;
			musi_con0.music_c0 = -100;
			sp.spp = -1f;
			PlayerHPBar.player_hp_jojo =1f;

			i_ds = 0.5f;
			Attack_s = 0.5f;
			Kaihi_s = 0.5f;
			s_s = 0.5f;
			i_sei = 1;
			idoo = 1;
			c_c.Ca_f = 1;
			if (dead == 0) {
				GetComponent<Animator>().SetBool("Down", true);
				Invoke("dam", 0.3f);
			}
			if (dead == 1) {
				GetComponent<Animator>().SetBool("Down", false);
				idoo = 1;	
				Invoke("hp", 1.3f);
			}
		}




		
		// Any value above 7 becomes 7, which the attack inputs need for their == 7 check.
		if (hissatu > 7)
		{
			hissatu = 7;
		}
		
		
		// Below 1 (after Hissatu_End or Hisatu0 set 0) it stays 0 while hissatu_ht is within 0 to
		// 10, otherwise it returns to 1. Example: Hissatu_End sets hissatu_ht to 5, so hissatu
		// stays 0 for 5 s, then goes back to 1 with the 20 s timer restarted.
		if (hissatu < 1)
		{
			if (hissatu_ht <= 10 && hissatu_ht >= 0) {
				hissatu = 0;
			} else {
				hissatu = 1;
			}
			hissatu_t = 0;
			hissatu_time = 20;
			
		}
		if (hissatu > 1)
		{
			hissatu_t = 1;
		}
		
		
		// Each 20 s of hissatu_time removes one step.
		if (hissatu_time < 0)
		{
			hissatu_time = 20;
			hissatu--; 
		}
		
		
		if (hissatu_sk1 == 1 && hissatu_sk2 == 1 && hissatu_sk3 == 1 && hissatu_sk4 == 1 && hissatu_sk5 == 1 && hissatu_sk6 == 1 && hissatu_sk7 == 1)
		{
			hissatu_sk1 = 0;
			hissatu_sk2 = 0;
			hissatu_sk3 = 0;
			hissatu_sk4 = 0;
			hissatu_sk5 = 0;
			hissatu_sk6 = 0;
			hissatu_sk7 = 0;
		}
		
		
		// Once stime runs out i_g is cleared; i_g 1 keeps gtime at 1 on the ground and so blocks
		// jumps.
		if (stime<=0)
		{
			i_g = 0;
		}
		
		
		// The Dash bool turns off once dtime runs out.
		if (dtime<=0)
		{
			
			GetComponent<Animator>().SetBool("Dash", false);
			
		}
		// gravity picks a constant drift along the player's axes each frame: 0 and 2 move down 10
		// units per second, 1 applies none (Hissatu_Start selects it), 3 and 7 move up 10, 4 up
		// 30, 5 and 6 right and left, 8 and 9 forward and back at 10. Magic_Start maps magic6 to
		// 7, magic7 to 5, magic8 to 6, magic9 to 8 and magic10 to 9.
		if (gravity == 0) {
			characterController.Move(transform.up * Time.deltaTime * -10);		
		}
		if (gravity == 1) {
		}
			
		if (gravity == 2) {
			characterController.Move(transform.up * Time.deltaTime * -10);		
		}
		if (gravity == 3) {
			characterController.Move(transform.up * Time.deltaTime * 10);
		}
		if (gravity == 4) {
			characterController.Move(transform.up * Time.deltaTime * 30);
		}
		if (gravity == 5) {
			characterController.Move(transform.right * Time.deltaTime * 10);
		}
		if (gravity == 6) {
			characterController.Move(transform.right * Time.deltaTime * -10);
		}
		if (gravity == 7) {
			characterController.Move(transform.up * Time.deltaTime * 10);
		}
		if (gravity == 8) {
			characterController.Move(transform.forward * Time.deltaTime * 10);
		}
		if (gravity == 9) {
			characterController.Move(transform.forward * Time.deltaTime * -10);
		}
		// Any muki_kaiten from 1 to 5 snaps rotation to identity each frame; magic7–magic10 also
		// set gmuki 1, which stops the walk code from turning the player, so world and local axes
		// stay aligned for the raycasts below.
		if (muki_kaiten == 1) {
			transform.rotation = Quaternion.Euler(0, 0, 0);			
		}
		if (muki_kaiten == 2) {			
			transform.rotation = Quaternion.Euler(0, 0, 0);	
		}
		if (muki_kaiten == 3) {			
			transform.rotation = Quaternion.Euler(0, 0, 0);		
		}
		if (muki_kaiten == 4) {
			transform.rotation = Quaternion.Euler(0, 0, 0);			
		}
		if (muki_kaiten == 5) {
			transform.rotation = Quaternion.Euler(0, 0, 0);			
		}
		// gr, g_p, g_saka, t_mae and speed_yuka each add their own Move, so several at once add
		// up; for example gr 1 with g_saka 1 lifts 40 units per second before gravity's pull.
		if (gr == 1) {
			characterController.Move(transform.up * Time.deltaTime * 30);
		}
		if (gr == 2) {
			characterController.Move(transform.up * Time.deltaTime * 20);
		}
		if (g_p == 1) {
			characterController.Move(transform.up * Time.deltaTime * 3);
		}
		if (g_p == 0) {
		}
		if (g_saka == 0){
		}
		if (g_saka == 1) {
			characterController.Move(transform.up * Time.deltaTime * 10);
		}
		if (t_mae == 1) {
			characterController.Move(transform.forward * Time.deltaTime * 20);
		}
		if (t_mae == 0) {
		}
		if (t_mae == 2) {
			characterController.Move(transform.forward * Time.deltaTime * 10);
		}
		if (speed_yuka == 1) {
			characterController.Move(transform.forward * Time.deltaTime * 10);
		}
		// While suityuu_s is 1, holding Space sinks the player 10 units per second; with magic16
		// it also costs 0.03 of sp._sp per frame, not per second, so about 1.8 per second at the
		// 60 FPS target.
		if (suityuu_s == 1) {
			if (Input.GetKey(KeyCode.Space)) {
				CharacterController controller = GetComponent<CharacterController>();
				controller.Move(transform.up * Time.deltaTime * -10);
				GetComponent<Animator>().SetBool("Swimming2", true);
				if (magic16 == 1) {
					sp._sp += - 0.03f;
				}
			} else {
				GetComponent<Animator>().SetBool("Swimming2", false);
			}
		}
		// cha_joutai picks the Omote or Ura bool; Change1_Start and Change2_Start switch it
		// together with Ju_s.
		if (cha_joutai == 0) {
			GetComponent<Animator>().SetBool("Omote", true);
			GetComponent<Animator>().SetBool("Ura", false);
		}
		if (cha_joutai == 1) {
			GetComponent<Animator>().SetBool("Omote", false);
			GetComponent<Animator>().SetBool("Ura", true);
		}
		// Holding Space while kuutyuu_s is 1 lifts 20 units per second for 0.03 of sp._sp per
		// frame and records the position into R, X, Y and the *_muki_dead fields; with Space up
		// only R follows.
		if (kuutyuu_s == 1) {
			if (Input.GetKey(KeyCode.Space)) {
				CharacterController controller = GetComponent<CharacterController>();
				controller.Move(transform.up * Time.deltaTime * 20);
				GetComponent<Animator>().SetBool("Fly2", true);
				R = transform.position.y;
				X = transform.position.y;
				Y = transform.position.y;
				
				RX_muki_dead = transform.position.x;
				X_muki_dead = transform.position.x;
				
				Z_muki_dead = transform.position.z;
				RZ_muki_dead = transform.position.z;
				sp._sp += - 0.03f;
			} else {
				R = transform.position.y;
				GetComponent<Animator>().SetBool("Fly2", false);
			}
		}




		// Landing check per orientation, casting toward the surface the player stands on; layer
		// mask 1 limits hits to layer 0. tyaku_s 0 means a surface was hit. hissatu_J becomes 1
		// only on a miss in muki_j 0, so the Hissatu attack needs the player airborne in the
		// normal orientation.
		RaycastHit hit;
		if (muki_j == 0) {
			// This ray is 0.4 long while the jump-permission ray below uses RayLength 0.5, so
			// between 0.4 and 0.5 above ground the player counts as airborne yet may still jump,
			// and such a jump takes the jump 2 path.
			if (Physics.Raycast(transform.position, Vector3.down, out hit, 0.4f,1)) {
				hissatu_J = 0;
				tyaku_s = 0;
				GetComponent<Animator>().SetBool("Tyakuti", true);
			} else {
				hissatu_J = 1;
				tyaku_s = 1;
				GetComponent<Animator>().SetBool("Tyakuti", false);
			}
		}
		if (muki_j == 1) {			
			if (Physics.Raycast(transform.position, Vector3.right, out hit, RayLength,1)) {
				hissatu_J = 0;
				tyaku_s = 0;
				GetComponent<Animator>().SetBool("Tyakuti", true);
				
			} else {
				tyaku_s = 1;
				GetComponent<Animator>().SetBool("Tyakuti", false);
			}
		}
		if (muki_j == 2) {
			if (Physics.Raycast(transform.position, Vector3.left, out hit, RayLength,1)) {
				
				Debug.Log("llo, !");
				hissatu_J = 0;
				tyaku_s = 0;
				GetComponent<Animator>().SetBool("Tyakuti", true);
			} else {
				tyaku_s = 1;
				GetComponent<Animator>().SetBool("Tyakuti", false);
			}
		}
		if (muki_j == 3) {			
			if (Physics.Raycast(transform.position, Vector3.up, out hit, 1.0f,1)) {				
				Debug.Log("llo, !");
				hissatu_J = 0;
				tyaku_s = 0;
				GetComponent<Animator>().SetBool("Tyakuti", true);
			} else {
				tyaku_s = 1;
				GetComponent<Animator>().SetBool("Tyakuti", false);
			}	
		}
		if (muki_j == 4) {
			if (Physics.Raycast(transform.position, Vector3.forward, out hit, RayLength,1)) {
				
				Debug.Log("llo, !");
				hissatu_J = 0;
				tyaku_s = 0;
				GetComponent<Animator>().SetBool("Tyakuti", true);
			} else {
				tyaku_s = 1;
				GetComponent<Animator>().SetBool("Tyakuti", false);
			}
		}
		if (muki_j == 5) {
			if (Physics.Raycast(transform.position, Vector3.back, out hit, RayLength,1)) {
				
				Debug.Log("llo, !");
				hissatu_J = 0;
				tyaku_s = 0;
				GetComponent<Animator>().SetBool("Tyakuti", true);
			} else {
				tyaku_s = 1;
				GetComponent<Animator>().SetBool("Tyakuti", false);
			}
		}
		// Jump permission and lift, one block per orientation. With jump 0, a hit within reach
		// sets gtime 0 (jump allowed) unless i_g is 1, and a miss sets gtime 1. jump 1 and 2 push
		// away from the surface, opposite to the drift that orientation's gravity value applies.
		if (muki_j == 0) {
			if (jump == 0) {
				RaycastHit hit2;
				if (Physics.Raycast(transform.position, Vector3.down, out hit2, RayLength,1)) {
					if (i_g == 0) {
						gtime = 0;
					}
					if (i_g == 1) {
						gtime = 1;
					}
				} else {
					gtime = 1;
				}
			}
			// jump2 must be 0 for the 12 units per second lift; jump 2 rises at 22, a net 12
			// against the default pull, and keeps gtime at 1.
			if (jump == 1 && jump2 == 0) {
				characterController.Move(transform.up * Time.deltaTime * 12);
			}
			if (jump == 2) {
				characterController.Move(transform.up * Time.deltaTime * 22);
                gtime = 1;
			}
		}
		if (muki_j == 1) {
			if (jump == 0) {
				RaycastHit hit2;
				if (Physics.Raycast(transform.position, Vector3.right, out hit2, RayLength,1)) {
					if (i_g == 0) {
						gtime = 0;
					}
					if (i_g == 1) {
						gtime = 1;
					}
				} else {
					gtime = 1;
				}
			}
			if (jump == 1 && jump2 == 0) {
				characterController.Move(transform.right * Time.deltaTime * -12);
			}
			if (jump == 2) {
				characterController.Move(transform.right * Time.deltaTime * -22);
                gtime = 1;
			}
		}
		if (muki_j == 2) {
			if (jump == 0) {
				RaycastHit hit2;
				if (Physics.Raycast(transform.position, Vector3.left, out hit2, RayLength,1)) {
					
					if (i_g == 0) {
						gtime = 0;
					}
					if (i_g == 1) {
						gtime = 1;
					}
				} else {
					gtime = 1;
				}
			}
			if (jump == 1 && jump2 == 0) {
				characterController.Move(transform.right * Time.deltaTime * 12);
			}
			if (jump == 2) {
				
				characterController.Move(transform.right * Time.deltaTime * 22);
                gtime = 1;
			}
		}
		if (muki_j == 3) {
			if (jump == 0) {
				RaycastHit hit2;
				if (Physics.Raycast(transform.position, Vector3.up, out hit2, 1.0f,1)) {
					
					if (i_g == 0) {
						gtime = 0;
					}
					if (i_g == 1) {
						gtime = 1;
					}
				} else {
					gtime = 1;
				}
			}
			if (jump == 1 && jump2 == 0) {
				characterController.Move(transform.up * Time.deltaTime * -12);
			}
			if (jump == 2) {
				
				characterController.Move(transform.up * Time.deltaTime * -22);
                gtime = 1;
			}
		}
		if (muki_j == 4) {
			if (jump == 0) {
				RaycastHit hit2;
				if (Physics.Raycast(transform.position, Vector3.forward, out hit2, RayLength,1)) {
					
					if (i_g == 0) {
						gtime = 0;
					}
					if (i_g == 1) {
						gtime = 1;
					}
				} else {
					gtime = 1;
				}
			}
			if (jump == 1 && jump2 == 0) {
				characterController.Move(transform.forward * Time.deltaTime * -12);
			}
			if (jump == 2) {
				
				characterController.Move(transform.forward * Time.deltaTime * -22);
                gtime = 1;
			}
		}
		if (muki_j == 5) {
			if (jump == 0) {
				RaycastHit hit2;
				if (Physics.Raycast(transform.position, Vector3.back, out hit2, RayLength,1)) {					
					if (i_g == 0) {
						gtime = 0;
					}
					if (i_g == 1) {
						gtime = 1;
					}
				} else {
					gtime = 1;
				}
			}
			if (jump == 1 && jump2 == 0) {
				characterController.Move(transform.forward * Time.deltaTime * 12);
			}
			if (jump == 2) {
				
				characterController.Move(transform.forward * Time.deltaTime * 22);
                gtime = 1;
			}
		}
		
		// Forced moves for attack phases: at_mae 2 forward from Attack_Start, at_back 8 back from
		// Back_Start and at_forward 8 forward from Attack_Back_Start, each cleared by its *_End.
		if (at_mae == 1)
		{
			
			
			characterController.Move(transform.forward * Time.deltaTime * 2);
			
			
		}
		if (at_mae == 0)
		{
		}
		
		
		
		if (at_back == 1)
		{
			characterController.Move(transform.forward * Time.deltaTime * -8);
		}
		if (at_back == 0)
		{
		}
		
		
		
		// at_forward also re-enables AttackArea.Hitenabled every frame it is 1, so the hit stays
		// on for the whole lunge.
		if (at_forward == 1)
		{
			characterController.Move(transform.forward * Time.deltaTime * 8);
			AttackArea.Hitenabled = 1;
		}
		
		if (at_forward == 0)
		{
		}
		
		
		
		// jump_at_mae pushes 7 forward between Jump_Attack_Start and Jump_Attack_End; Back_Start
		// clears it early.
		if (jump_at_mae == 1)
		{
			
			characterController.Move(transform.forward * Time.deltaTime * 7);
			
		}
		
		
		
		if (jump_at_mae == 0)
		{
			
			
		}
		
		
		
		if (i_se == 1)
		{
			
			characterController.Move(transform.up * Time.deltaTime * 10);
			
			
			
		}
		
		
		
		// Input movement runs only when idoo is 0 and idoo_s has run out.
		if (idoo == 0 && idoo_s < 0)
		{
			
			
			
			CharacterController controller = GetComponent<CharacterController>();
			
			// The keyboard direction is computed first, but the CrossPlatformInput block right
			// after it overwrites moveDirection whenever i_sei is 0, so the touch/virtual axes
			// decide the final direction, flipped the same way in h_muki 3.
			if (i_sei == 0)
			{
				
				if (h_muki == 3) {
					
					// Camera axes with y zeroed keep movement level. Example: a camera pitched 30
					// degrees down gives forward (0, -0.5, 0.866); after y = 0 its length is
					// 0.866, so full Vertical input yields 0.866 × 5 = 4.33.
					Vector3 forward = Obj.transform.TransformDirection(Vector3.forward);
					Vector3 right = Obj.transform.TransformDirection(Vector3.right);
					
					
					moveDirection = Input.GetAxis("Horizontal") * right + Input.GetAxis("Vertical") * forward * -1;
					moveDirection.y = 0;
					
				} else {
					
					Vector3 forward = Obj.transform.TransformDirection(Vector3.forward);
					Vector3 right = Obj.transform.TransformDirection(Vector3.right);
					
					
					moveDirection = Input.GetAxis("Horizontal") * right + Input.GetAxis("Vertical") * forward;
					moveDirection.y = 0;
					
				}
				
				moveDirection *= fSpeed;
				
			}
			if (i_sei == 0) {
				
				// Raw axes skip the smoothing GetAxis applies, so this direction snaps to the
				// stick.
				targetDirection = new Vector3(CrossPlatformInputManager.GetAxisRaw ("Horizontal"), 0, CrossPlatformInputManager.GetAxisRaw ("Vertical"));
				
				Vector3 forward = Obj.transform.TransformDirection(Vector3.forward);
				Vector3 right = Obj.transform.TransformDirection(Vector3.right);
				
				
				moveDirection = CrossPlatformInputManager.GetAxisRaw ("Horizontal") * right + CrossPlatformInputManager.GetAxisRaw ("Vertical") * forward * (h_muki == 3 ? -1 : 1);
				moveDirection.y = 0;
				
				
				moveDirection *= fSpeed;
				
			}
			if (ioo == 0) {}
			if (ioo == 1) {
				characterController.Move(transform.forward * Time.deltaTime * 2);				
			}
			
			// The threshold applies after the ×5 scale, so a raw stick magnitude above 0.02 counts
			// as walking.
			if(moveDirection.magnitude > 0.1)
			{
				
				
				if (i_sei == 0)
				{
					// The player turns to face the input unless gmuki is set or the i_m countdown
					// is still positive.
					if (gmuki == 0 && i_m < 0) {
						transform.rotation = Quaternion.LookRotation(moveDirection);
					}
					// With tobu 0 the speed is a fixed 5 units per second along the facing;
					// moveDirection only sets that facing, so partial stick tilt does not walk
					// slower.
					if (tobu == 0) {
						
						controller.Move(transform.forward * Time.deltaTime * 5);
					}
					
					// The hidari_hanntenn values magic7–magic10 set (1, 2, 4, 5) translate in
					// world space by the keyboard axes times 0.1 per frame, not scaled by
					// deltaTime, so about 6 units per second at 60 FPS. tobu 2, which those magics
					// also set, matches neither tobu branch, so this is the only walk motion
					// there.
					if (hidari_hanntenn == 1) {
						
						
						transform.Translate(0, Input.GetAxis("Vertical") * 0.1f, Input.GetAxis("Horizontal") * -0.1f, Space.World);						
						
					}
					if (hidari_hanntenn == 2) {
						
						
						transform.Translate(0, Input.GetAxis("Vertical") * 0.1f, Input.GetAxis("Horizontal") * 0.1f, Space.World);					
						
					}
					if (hidari_hanntenn == 3) {
						
						
						transform.Translate(Input.GetAxis("Horizontal") * 0.1f, 0, Input.GetAxis("Vertical") * -0.1f, Space.World);						
						
					}
					if (hidari_hanntenn == 4) {
						
						
						transform.Translate(Input.GetAxis("Horizontal") * 0.1f, Input.GetAxis("Vertical") * 0.1f, 0, Space.World);						
						
					}
					if (hidari_hanntenn == 5) {
						
						
						transform.Translate(Input.GetAxis("Horizontal") * -0.1f, Input.GetAxis("Vertical") * 0.1f, 0, Space.World);						
						
					}
					// tobu 1 climbs 15 and moves forward 10 units per second while walking.
					if (tobu == 1) {
						
						controller.Move(transform.up * Time.deltaTime * 15);
						controller.Move(transform.forward * Time.deltaTime * 10);
					}
					ido_sei = 1;
					
					// ptime is refreshed to 0.1 each walking frame, so Stop is true while walking
					// and for 0.1 s after.
					ptime = 0.1f;
					
					
					GetComponent<Animator>().SetBool("walk", true);
				}
			}
			else
			{
				ido_sei = 0;
				
				GetComponent<Animator>().SetBool("walk", false);
				
				
			}
			
		}
		if (ptime > 0) {
			GetComponent<Animator>().SetBool("Stop", true);
		}
		
		if (ptime < 0) {
			GetComponent<Animator>().SetBool("Stop", false);
		}
		
		if(muki_j == 0 && kuutyuu_s == 0 && gtime == 0 && i_ds <= 0)
		{
			
		}
		
		// Space jumps for the side, ceiling, front and back orientations; muki_j 0 has no Space
		// jump here and uses the jump inputs below. Each block: a surface hit with tyaku_s 0
		// starts a normal jump; a miss with tyaku_s 0 also starts one, without the 0.1 s i_ds; a
		// miss with tyaku_s 1 starts the jump 2 spin with Ju2.
		if(muki_j == 1 && gtime == 0 && i_ds <= 0 && Input.GetKeyDown(KeyCode.Space))
		{
			
			
			transform.localScale = new Vector3(40, 4, 40);
			
			
			
			if(Physics.Raycast(transform.position, Vector3.right, out hit, RayLength,1))
			{
				if (tyaku_s == 0)
				{
					i_ds = 0.1f;
					
					hissatu_J = 0;
					
					// With Ju_s 1 jump stays 0, so the Jump animation plays without any lift; only
					// the lockout timers change.
					if (Ju_s == 0) {
						
						
						jump = 1;
						
						Kaihi_s = 0.1f;
						s_s = 0.1f;
						
					}
					if (Ju_s == 1)
					{
						
						i_ds = 1;
						
						s_s = 1;
						Attack_s = 0.1f;
						Kaihi_s = 0.1f;
						
					}
					
					Invoke("Ju", 0.5f);
					
					
					GetComponent<Animator>().SetBool("Jump", true);
					
					
				}
			}
			else
			{
				if (tyaku_s == 0)
				{
					hissatu_J = 0;
					if (Ju_s == 0) {
						jump = 1;
						
						Kaihi_s = 0.1f;
						s_s = 0.1f;
						
						
					}
					if (Ju_s == 1)
					{
						
						i_ds = 1;
						
						s_s = 1;
						Attack_s = 1;
						Kaihi_s = 1;
						
						
					}
					
					Invoke("Ju", 0.5f);
					
					GetComponent<Animator>().SetBool("Jump", true);
					
				}
				// The airborne case: Ju_s 0 sets jump 2 for the faster lift, and Ju2 clears the
				// Jump_kaiten bool 0.5 s later.
				if (tyaku_s == 1)
				{
					if (Ju_s == 0) {
						jump = 2;
					}
					if (Ju_s == 1)
					{
						Kaihi_s = 1;
					}
					Invoke("Ju2", 0.5f);
					
					GetComponent<Animator>().SetBool("Jump_kaiten", true);
					
					i_ds = 0.1f;
					Attack_s = 0.1f;
					Kaihi_s = 0.1f;
					s_s = 0.1f;
					
				}
			}
		}
		
		
		// Same pattern as the muki_j 1 block, casting left instead of right.
		if(muki_j == 2 && gtime == 0 && i_ds <= 0 && Input.GetKeyDown(KeyCode.Space))
		{
			
			
			transform.localScale = new Vector3(40, 4, 40);
			
			
			
			if(Physics.Raycast(transform.position, Vector3.left, out hit, RayLength,1))
			{
				if (tyaku_s == 0)
				{
					i_ds = 0.1f;
					
					hissatu_J = 0;
					
					if (Ju_s == 0) {
						
						jump = 1;
						
						Kaihi_s = 0.1f;
						s_s = 0.1f;
						
					}
					if (Ju_s == 1)
					{
						
						i_ds = 1;
						
						s_s = 1;
						Attack_s = 0.1f;
						Kaihi_s = 0.1f;
						
					}
					
					Invoke("Ju", 0.5f);
					
					
					GetComponent<Animator>().SetBool("Jump", true);
					
					
				}
			}
			else
			{
				if (tyaku_s == 0)
				{
					
					hissatu_J = 0;
					if (Ju_s == 0) {
						jump = 1;
						
						Kaihi_s = 0.1f;
						s_s = 0.1f;
						
						
					}
					if (Ju_s == 1)
					{
						
						
						i_ds = 1;
						
						s_s = 1;
						Attack_s = 1;
						Kaihi_s = 1;
						
						
					}
					
					Invoke("Ju", 0.5f);
					
					GetComponent<Animator>().SetBool("Jump", true);
					
				}
				if (tyaku_s == 1)
				{
					if (Ju_s == 0) {
						jump = 2;
					}
					if (Ju_s == 1)
					{
						Kaihi_s = 1;
					}
					Invoke("Ju2", 0.5f);
					
					GetComponent<Animator>().SetBool("Jump_kaiten", true);
					
					i_ds = 0.1f;
					Attack_s = 0.1f;
					Kaihi_s = 0.1f;
					s_s = 0.1f;
					
				}
			}
		}
		
		
		// Ceiling orientation from magic6: the ray points up with length 1.0 and the scale is left
		// alone.
		if(muki_j == 3 && gtime == 0 && i_ds <= 0 && Input.GetKeyDown(KeyCode.Space))
		{
			
			if(Physics.Raycast(transform.position, Vector3.up, out hit, 1.0f,1))
			{
				if (tyaku_s == 0)
				{
					i_ds = 0.1f;
					
					hissatu_J = 0;
					
					if (Ju_s == 0) {
						
						
						jump = 1;
						
						Kaihi_s = 0.1f;
						s_s = 0.1f;
						
					}
					if (Ju_s == 1)
					{
						
						i_ds = 1;
						
						s_s = 1;
						Attack_s = 0.1f;
						Kaihi_s = 0.1f;
						
					}
					
					Invoke("Ju", 0.5f);
					
					
					GetComponent<Animator>().SetBool("Jump", true);
					
					
				}
			}
			else
			{
				Debug.Log("dee");
				if (tyaku_s == 0)
				{
					hissatu_J = 0;
					if (Ju_s == 0) {
						jump = 1;
						
						Kaihi_s = 0.1f;
						s_s = 0.1f;
						
						
					}
					if (Ju_s == 1)
					{
						
						i_ds = 1;
						
						s_s = 1;
						Attack_s = 1;
						Kaihi_s = 1;
						
						
					}
					
					Invoke("Ju", 0.5f);
					
					GetComponent<Animator>().SetBool("Jump", true);
					
				}
				if (tyaku_s == 1)
				{
					if (Ju_s == 0) {
						jump = 2;
					}
					if (Ju_s == 1)
					{
						Kaihi_s = 1;
					}
					Invoke("Ju2", 0.5f);
					
					GetComponent<Animator>().SetBool("Jump_kaiten", true);
					
					i_ds = 0.1f;
					Attack_s = 0.1f;
					Kaihi_s = 0.1f;
					s_s = 0.1f;
					
				}
			}
		}
		
		
		// Same pattern casting world forward; muki_kaiten 4 keeps the player unrotated, so this
		// ray matches the local -forward lift.
		if(muki_j == 4 && gtime == 0 && i_ds <= 0 && Input.GetKeyDown(KeyCode.Space))
		{
			
			transform.localScale = new Vector3(40, 4, 40);
			
			if(Physics.Raycast(transform.position, Vector3.forward, out hit, RayLength,1))
			{
				if (tyaku_s == 0)
				{
					i_ds = 0.1f;
					
					hissatu_J = 0;
					
					if (Ju_s == 0) {
						
						jump = 1;
						
						Kaihi_s = 0.1f;
						s_s = 0.1f;
						
					}
					if (Ju_s == 1)
					{
						
						i_ds = 1;
						
						s_s = 1;
						Attack_s = 0.1f;
						Kaihi_s = 0.1f;
						
					}
					
					Invoke("Ju", 0.5f);
					
					
					GetComponent<Animator>().SetBool("Jump", true);
					
					
				}
			}
			else
			{
				if (tyaku_s == 0)
				{
					hissatu_J = 0;
					if (Ju_s == 0) {
						jump = 1;
						
						Kaihi_s = 0.1f;
						s_s = 0.1f;
						
						
					}
					if (Ju_s == 1)
					{
						
						i_ds = 1;
						
						s_s = 1;
						Attack_s = 1;
						Kaihi_s = 1;
						
						
					}
					
					Invoke("Ju", 0.5f);
					
					GetComponent<Animator>().SetBool("Jump", true);
					
				}
				if (tyaku_s == 1)
				{
					if (Ju_s == 0) {
						jump = 2;
					}
					if (Ju_s == 1)
					{
						Kaihi_s = 1;
					}
					Invoke("Ju2", 0.5f);
					
					GetComponent<Animator>().SetBool("Jump_kaiten", true);
					
					i_ds = 0.1f;
					Attack_s = 0.1f;
					Kaihi_s = 0.1f;
					s_s = 0.1f;
					
				}
			}
		}
		
		
		// Same pattern casting world back.
		if(muki_j == 5 && gtime == 0 && i_ds <= 0 && Input.GetKeyDown(KeyCode.Space))
		{
			transform.localScale = new Vector3(40, 4, 40);
			
			if(Physics.Raycast(transform.position, Vector3.back, out hit, RayLength,1))
			{
				if (tyaku_s == 0)
				{
					i_ds = 0.1f;
					
					hissatu_J = 0;
					
					if (Ju_s == 0) {
						
						jump = 1;
						
						Kaihi_s = 0.1f;
						s_s = 0.1f;
						
					}
					if (Ju_s == 1)
					{
						
						i_ds = 1;
						
						s_s = 1;
						Attack_s = 0.1f;
						Kaihi_s = 0.1f;
						
					}
					
					Invoke("Ju", 0.5f);
					
					
					GetComponent<Animator>().SetBool("Jump", true);
					
					
				}
			}
			else
			{
				if (tyaku_s == 0)
				{
					hissatu_J = 0;
					if (Ju_s == 0) {
						jump = 1;
						
						Kaihi_s = 0.1f;
						s_s = 0.1f;
						
						
					}
					if (Ju_s == 1)
					{
						
						i_ds = 1;
						
						s_s = 1;
						Attack_s = 1;
						Kaihi_s = 1;
						
						
					}
					
					Invoke("Ju", 0.5f);
					
					GetComponent<Animator>().SetBool("Jump", true);
					
				}
				if (tyaku_s == 1)
				{
					if (Ju_s == 0) {
						jump = 2;
					}
					if (Ju_s == 1)
					{
						Kaihi_s = 1;
					}
					Invoke("Ju2", 0.5f);
					
					GetComponent<Animator>().SetBool("Jump_kaiten", true);
					
					i_ds = 0.1f;
					Attack_s = 0.1f;
					Kaihi_s = 0.1f;
					s_s = 0.1f;
					
				}
			}
		}
		
		
		// O cancels the active magic. Each branch needs exactly one flag on; with two or more on,
		// no branch matches and nothing is cancelled.
		if(Input.GetKeyDown(KeyCode.O))
		{
			if (magic1 == 0 && magic2 == 0 && magic3 == 0 && magic4 == 0 && magic5 == 0 && magic6 == 0 && magic7 == 0 && magic8 == 0 && magic9 == 0 && magic10 == 0 && magic11 == 0 && magic12 == 0 && magic13 == 0 && magic14 == 0 && magic15 == 0 && magic16 == 0 && magic17 == 0) {
				Debug.Log("magic_off");
			}
			// magic1–magic4 and magic13 cancel through elseMagic_all alone.
			if (magic1 == 1 && magic2 == 0 && magic3 == 0 && magic4 == 0 && magic5 == 0 && magic6 == 0 && magic7 == 0 && magic8 == 0 && magic9 == 0 && magic10 == 0 && magic11 == 0 && magic12 == 0 && magic13 == 0 && magic14 == 0 && magic15 == 0 && magic16 == 0 && magic17 == 0) {
				Debug.Log("magic1");
				elseMagic_all();
			}
			if (magic1 == 0 && magic2 == 1 && magic3 == 0 && magic4 == 0 && magic5 == 0 && magic6 == 0 && magic7 == 0 && magic8 == 0 && magic9 == 0 && magic10 == 0 && magic11 == 0 && magic12 == 0 && magic13 == 0 && magic14 == 0 && magic15 == 0 && magic16 == 0 && magic17 == 0) {
				Debug.Log("magic2");
				elseMagic_all();
			}
			if (magic1 == 0 && magic2 == 0 && magic3 == 1 && magic4 == 0 && magic5 == 0 && magic6 == 0 && magic7 == 0 && magic8 == 0 && magic9 == 0 && magic10 == 0 && magic11 == 0 && magic12 == 0 && magic13 == 0 && magic14 == 0 && magic15 == 0 && magic16 == 0 && magic17 == 0) {
				Debug.Log("magic3");
				elseMagic_all();
			}
			if (magic1 == 0 && magic2 == 0 && magic3 == 0 && magic4 == 1 && magic5 == 0 && magic6 == 0 && magic7 == 0 && magic8 == 0 && magic9 == 0 && magic10 == 0 && magic11 == 0 && magic12 == 0 && magic13 == 0 && magic14 == 0 && magic15 == 0 && magic16 == 0 && magic17 == 0) {
				Debug.Log("magic4");
				elseMagic_all();
			}
			// magic5 also restores the default gravity 2, clears g_saka and unlocks movement with
			// idoo 0.
			if (magic1 == 0 && magic2 == 0 && magic3 == 0 && magic4 == 0 && magic5 == 1 && magic6 == 0 && magic7 == 0 && magic8 == 0 && magic9 == 0 && magic10 == 0 && magic11 == 0 && magic12 == 0 && magic13 == 0 && magic14 == 0 && magic15 == 0 && magic16 == 0 && magic17 == 0) {
				Debug.Log("magic5");
				gravity = 2;
				g_saka = 0;
				idoo = 0;
				elseMagic_all();
			}
			
			
			
			// magic6–magic10 undo their orientation at once, refill sp._sp to 30 regardless of
			// kaijo_mg0, and clear the flag 0.1 s later through Magic6_10.
			if (magic1 == 0 && magic2 == 0 && magic3 == 0 && magic4 == 0 && magic5 == 0 && magic6 == 1 && magic7 == 0 && magic8 == 0 && magic9 == 0 && magic10 == 0 && magic11 == 0 && magic12 == 0 && magic13 == 0 && magic14 == 0 && magic15 == 0 && magic16 == 0 && magic17 == 0) {
				p_scale = 0;
				muki_j = 0;
				muki_kaiten = 0;
				FollowCamera.c_hhanten = 0;
				FollowCamera.t_hanten = 0;
				gravity = 2;
				h_muki = 0;
				gmuki = 0;
				tobu = 0;
				hidari_hanntenn = 0;
				sp.spp = 0;
				sp._sp = 30;
				Invoke("Magic6_10", 0.1f);
			}
			
			
			if (magic1 == 0 && magic2 == 0 && magic3 == 0 && magic4 == 0 && magic5 == 0 && magic6 == 0 && magic7 == 1 && magic8 == 0 && magic9 == 0 && magic10 == 0 && magic11 == 0 && magic12 == 0 && magic13 == 0 && magic14 == 0 && magic15 == 0 && magic16 == 0 && magic17 == 0) {
				p_scale = 0;
				muki_j = 0;
				muki_kaiten = 0;
				FollowCamera.c_hhanten = 0;
				FollowCamera.t_hanten = 0;
				gravity = 2;
				h_muki = 0;
				gmuki = 0;
				tobu = 0;
				hidari_hanntenn = 0;
				sp.spp = 0;
				sp._sp = 30;
				Invoke("Magic6_10", 0.1f);
			}
			
			
			if (magic1 == 0 && magic2 == 0 && magic3 == 0 && magic4 == 0 && magic5 == 0 && magic6 == 0 && magic7 == 0 && magic8 == 1 && magic9 == 0 && magic10 == 0 && magic11 == 0 && magic12 == 0 && magic13 == 0 && magic14 == 0 && magic15 == 0 && magic16 == 0 && magic17 == 0) {
				p_scale = 0;
				muki_j = 0;
				muki_kaiten = 0;
				FollowCamera.c_hhanten = 0;
				FollowCamera.t_hanten = 0;
				gravity = 2;
				h_muki = 0;
				gmuki = 0;
				tobu = 0;
				hidari_hanntenn = 0;
				sp.spp = 0;
				sp._sp = 30;
				Invoke("Magic6_10", 0.1f);
			}
			
			
			if (magic1 == 0 && magic2 == 0 && magic3 == 0 && magic4 == 0 && magic5 == 0 && magic6 == 0 && magic7 == 0 && magic8 == 0 && magic9 == 1 && magic10 == 0 && magic11 == 0 && magic12 == 0 && magic13 == 0 && magic14 == 0 && magic15 == 0 && magic16 == 0 && magic17 == 0) {
				p_scale = 0;
				muki_j = 0;
				muki_kaiten = 0;
				FollowCamera.c_hhanten = 0;
				FollowCamera.t_hanten = 0;
				gravity = 2;
				h_muki = 0;
				gmuki = 0;
				tobu = 0;
				hidari_hanntenn = 0;
				sp.spp = 0;
				sp._sp = 30;
				Invoke("Magic6_10", 0.1f);
			}
			
			
			if (magic1 == 0 && magic2 == 0 && magic3 == 0 && magic4 == 0 && magic5 == 0 && magic6 == 0 && magic7 == 0 && magic8 == 0 && magic9 == 0 && magic10 == 1 && magic11 == 0 && magic12 == 0 && magic13 == 0 && magic14 == 0 && magic15 == 0 && magic16 == 0 && magic17 == 0) {
				p_scale = 0;
				muki_j = 0;
				muki_kaiten = 0;
				FollowCamera.c_hhanten = 0;
				FollowCamera.t_hanten = 0;
				gravity = 2;
				h_muki = 0;
				gmuki = 0;
				tobu = 0;
				hidari_hanntenn = 0;
				sp.spp = 0;
				sp._sp = 30;
				Invoke("Magic6_10", 0.1f);
			}
			
			
			// elseMagic_all leaves magic11 set, so Magic_all0 clears it 0.1 s later; magic_osi
			// drops at once.
			if (magic1 == 0 && magic2 == 0 && magic3 == 0 && magic4 == 0 && magic5 == 0 && magic6 == 0 && magic7 == 0 && magic8 == 0 && magic9 == 0 && magic10 == 0 && magic11 == 1 && magic12 == 0 && magic13 == 0 && magic14 == 0 && magic15 == 0 && magic16 == 0 && magic17 == 0) {
				magic_osi = 0;
				elseMagic_all();
				Invoke("Magic_all0", 0.1f);
			}
			
			
			// magic12 resets both poles and refills sp._sp, but its flag stays 1 for 0.1 s until
			// Magic_all0.
			if (magic1 == 0 && magic2 == 0 && magic3 == 0 && magic4 == 0 && magic5 == 0 && magic6 == 0 && magic7 == 0 && magic8 == 0 && magic9 == 0 && magic10 == 0 && magic11 == 0 && magic12 == 1 && magic13 == 0 && magic14 == 0 && magic15 == 0 && magic16 == 0 && magic17 == 0) {
				SN_zishaku = 0;
				S_zi = 0;
				N_zi = 0;
				sp.spp = 0;
				sp._sp = 30;
				Invoke("Magic_all0", 0.1f);
			}
			
			
			if (magic1 == 0 && magic2 == 0 && magic3 == 0 && magic4 == 0 && magic5 == 0 && magic6 == 0 && magic7 == 0 && magic8 == 0 && magic9 == 0 && magic10 == 0 && magic11 == 0 && magic12 == 0 && magic13 == 1 && magic14 == 0 && magic15 == 0 && magic16 == 0 && magic17 == 0) {
				Debug.Log("magic4");
				elseMagic_all();
			}
			
			
			if (magic1 == 0 && magic2 == 0 && magic3 == 0 && magic4 == 0 && magic5 == 0 && magic6 == 0 && magic7 == 0 && magic8 == 0 && magic9 == 0 && magic10 == 0 && magic11 == 0 && magic12 == 0 && magic13 == 0 && magic14 == 1 && magic15 == 0 && magic16 == 0 && magic17 == 0) {
				magic_juuryoku = 0;
				Invoke("Magic_all0", 0.1f);
				elseMagic_all();
			}
			
			
			if (magic1 == 0 && magic2 == 0 && magic3 == 0 && magic4 == 0 && magic5 == 0 && magic6 == 0 && magic7 == 0 && magic8 == 0 && magic9 == 0 && magic10 == 0 && magic11 == 0 && magic12 == 0 && magic13 == 0 && magic14 == 0 && magic15 == 1 && magic16 == 0 && magic17 == 0) {
				
				toumei_arawareru = 0;
				
				elseMagic_all();
				
			}
			
			
			if (magic1 == 0 && magic2 == 0 && magic3 == 0 && magic4 == 0 && magic5 == 0 && magic6 == 0 && magic7 == 0 && magic8 == 0 && magic9 == 0 && magic10 == 0 && magic11 == 0 && magic12 == 0 && magic13 == 0 && magic14 == 0 && magic15 == 0 && magic16 == 1 && magic17 == 0) {
				doku_suityuu = 0;
				elseMagic_all();
			}
			
			
			// Clearing kuutyuu_s stops Space flight; the Fly bools go off in the next Update
			// because the flag is 0.
			if (magic1 == 0 && magic2 == 0 && magic3 == 0 && magic4 == 0 && magic5 == 0 && magic6 == 0 && magic7 == 0 && magic8 == 0 && magic9 == 0 && magic10 == 0 && magic11 == 0 && magic12 == 0 && magic13 == 0 && magic14 == 0 && magic15 == 0 && magic16 == 0 && magic17 == 1) {
				kuutyuu_s = 0;
				change_mg0 = 0;
				elseMagic_all();
			} else {
			}
		}
		
		
		// Heal by key. h1 counts uses: the even values 0, 2 and 4 allow a heal and h1++ makes them
		// odd; the checks after this block bump 1 and 3 to the next even value in the same frame.
		// Example: 0→1→2, 2→3→4, 4→5; at 5 no branch matches, so three heals in all, at least 1 s
		// apart through htime.
		if(Input.GetKeyDown(KeyCode.Alpha1) && PlayerHPBar.player_hp > 0)
		{
			
			if (htime <0)
			{
				if (h1 == 0)
				{
					PlayerHPBar.player_hp = 60;
					h1++;
					htime = 1;
					
				}
				if (h1 == 2)
				{
					PlayerHPBar.player_hp = 60;
					h1++;
					htime = 1;
				}
				if (h1 == 4)
				{
					PlayerHPBar.player_hp = 60;
					h1++;
					htime = 1;
				}
			}
			if (htime>0f)
			{
				
			}
			
		}
		if(h1 == 1)
		{
			h1++;
			
		}
		if(h1 == 3)
		{
			h1++;
			
		}
		
		
		// Joystick attack, blocked while Attack_s is positive. Ju_s 0 with hissatu at 7 while
		// airborne (hissatu_J 1) plays Hissatu and sets hissatu_damage 1 until His runs; otherwise
		// a normal attack whose bool Att clears after 0.5 s. i_ds 2 keeps jumps off for 2 s.
		if(Input.GetKeyDown(KeyCode.Joystick1Button0) && Attack_s <= 0)
		{
			if (Ju_s == 0 ) {
				s_s = 1;
				i_ds = 2;
				if (hissatu == 7 && hissatu_J == 1)
				{
					GetComponent<Animator>().SetBool("Hissatu", true);
					Invoke("His", 0.5f);
					hissatu_damage = 1;
					Attack_s = 1;
				}
				else
				{
					GetComponent<Animator>().SetBool("Attack", true);
					Invoke("Att", 0.5f);
					Attack_s = 1;
				}
			}
			if (Ju_s == 1) {
				s_s = 1; 
				i_ds = 1;
				GetComponent<Animator>().SetBool("Attack", true);
				Invoke("Att", 0.5f);
				Attack_s = 1;
				
			}
		}
		
		
		
		// Joystick jump. Both branches start a normal jump when tyaku_s is 0; only when the
		// controller is not grounded can tyaku_s 1 start the jump 2 spin. These inputs set the
		// lockouts to 1 s where the Space jumps use 0.1 s.
		if (gtime == 0 && i_ds <= 0 && Input.GetKeyDown(KeyCode.Joystick1Button1))
		{
			if (characterController.isGrounded) {
				if (tyaku_s == 0)
				{
					hissatu_J = 0;
					if (Ju_s == 0) {
						jump = 1;
						
						Kaihi_s = 1;
						s_s = 1;
						
					}
					if (Ju_s == 1)
					{
						
						i_ds = 1;
						
						s_s = 1;
						Attack_s = 1;
						Kaihi_s = 1;
						
						
					}
					
					Invoke("Ju", 0.5f);
					
					GetComponent<Animator>().SetBool("Jump", true);
					
				}
			}
			else
			{
				if (tyaku_s == 0)
				{
					hissatu_J = 0;
					if (Ju_s == 0) {
						jump = 1;
						
						Kaihi_s = 1;
						s_s = 1;
						
					}
					if (Ju_s == 1)
					{
						
						i_ds = 1;
						
						s_s = 1;
						Attack_s = 1;
						Kaihi_s = 1;
						
						
					}
					
					Invoke("Ju", 0.5f);
					
					GetComponent<Animator>().SetBool("Jump", true);
					
				}
				if (tyaku_s == 1)
				{
					if (Ju_s == 0) {
						jump = 2;
					}
					if (Ju_s == 1)
					{
						Kaihi_s = 1;
					}
					
					Invoke("Ju2", 0.5f);
					
					GetComponent<Animator>().SetBool("Jump_kaiten", true);
					
					i_ds = 1;
					Attack_s = 1;
					Kaihi_s = 1;
					s_s = 1;
					
				}
			}
		}
		
		// Kaihi on button 2 once Kaihi_s has run out; Kai clears the bool after 0.5 s, and i_ds 1
		// blocks jumps for a second.
		if (Input.GetKeyDown(KeyCode.Joystick1Button2) && Kaihi_s <= 0)
		{
			s_s = 1;
			
			GetComponent<Animator>().SetBool("Kaihi", true);
			Invoke("Kai", 0.5f);
			Kaihi_s = 1;
			i_ds = 1;
			
		}
		
		
		// Held dash: s_s is not re-armed here, so the dash runs every frame the button is held.
		// While walking it adds 2 units per second to the 5 from walking; either way gtime 1 and
		// i_ds 1 block jumps.
		if(Input.GetKey(KeyCode.Joystick1Button3) && s_s <= 0)
		{
			if (ido_sei == 1)
			{
				characterController.Move(transform.forward * Time.deltaTime * 2);
				
				GetComponent<Animator>().SetBool("Dash", true);
				
				gtime = 1;
				i_ds = 1;
				Attack_s = 0.5f;
				Kaihi_s = 0.5f;
				
			}
			if (ido_sei == 0)
			{
				gtime = 1;
				i_ds = 1;
				Attack_s = 0.5f;
				Kaihi_s = 0.5f;
				
			}
			
		}
		
		
		// This only starts the Change animation; Ju_s and cha_joutai are switched in Change1_Start
		// or Change2_Start, and Cha clears the bool after 0.5 s.
		if (Input.GetKeyDown(KeyCode.Joystick1Button4) && Change_s <= 0f)
		{
			GetComponent<Animator>().SetBool("Change", true);
			Invoke("Cha", 0.5f);
		}
		// Button 10 clears only magic1 and magic2, without the resets the O key performs.
		if (Input.GetKeyDown(KeyCode.Joystick1Button10))
		{
			magic1 = 0;
			magic2 = 0;
		}
		
		
		// Same heal as Alpha1, sharing h1 and htime.
		if(Input.GetKeyDown(KeyCode.Joystick1Button5) && PlayerHPBar.player_hp > 0)
			
		{
			
			if (htime <0)
			{
				if (h1 == 0)
				{
					PlayerHPBar.player_hp = 60;
					h1++;
					htime = 1;
					
				}
				if (h1 == 2)
				{
					PlayerHPBar.player_hp = 60;
					h1++;
					htime = 1;
				}
				if (h1 == 4)
				{
					PlayerHPBar.player_hp = 60;
					h1++;
					htime = 1;
				}
				
			}
			if (htime>0f)
			{
				
			}
			
		}
		if(Input.GetKeyDown(KeyCode.Joystick1Button11))
			
		{
		}
		// Touch jump, identical to the Joystick1Button1 block.
		if (gtime == 0 && i_ds <= 0 && CrossPlatformInputManager.GetButtonDown("Jumping"))
		{
			if (characterController.isGrounded) {
				if (tyaku_s == 0)
				{
					hissatu_J = 0;
					if (Ju_s == 0) {
						jump = 1;
						
						Kaihi_s = 1;
						s_s = 1;
						
					}
					if (Ju_s == 1)
					{
						
						i_ds = 1;
						
						s_s = 1;
						Attack_s = 1;
						Kaihi_s = 1;
						
					}
					
					Invoke("Ju", 0.5f);
					
					GetComponent<Animator>().SetBool("Jump", true);
					
				}
			}
			else
			{
				if (tyaku_s == 0)
				{
					hissatu_J = 0;
					if (Ju_s == 0) {
						jump = 1;
						
						Kaihi_s = 1;
						s_s = 1;
						
					}
					if (Ju_s == 1)
					{
						
						i_ds = 1;
						
						s_s = 1;
						Attack_s = 1;
						Kaihi_s = 1;
						
						
					}
					
					Invoke("Ju", 0.5f);
					
					GetComponent<Animator>().SetBool("Jump", true);
					
				}
				if (tyaku_s == 1)
				{
					if (Ju_s == 0) {
						jump = 2;
					}
					if (Ju_s == 1)
					{
						Kaihi_s = 1;
					}
					
					Invoke("Ju2", 0.5f);
					
					GetComponent<Animator>().SetBool("Jump_kaiten", true);
					
					i_ds = 1;
					Attack_s = 1;
					Kaihi_s = 1;
					s_s = 1;
					
				}
			}
		}
		
		
		// Touch attack, identical to the Joystick1Button0 block.
		if (CrossPlatformInputManager.GetButtonDown("Attacking") && Attack_s <= 0)
		{
			if (Ju_s == 0 ) {
				s_s = 1;
				
				i_ds = 2;
				if (hissatu == 7 && hissatu_J == 1)
				{
					GetComponent<Animator>().SetBool("Hissatu", true);
					Invoke("His", 0.5f);
					hissatu_damage = 1;
					Attack_s = 1;
				}
				else
				{
					GetComponent<Animator>().SetBool("Attack", true);
					Invoke("Att", 0.5f);
					Attack_s = 1;
				}
			}
			if (Ju_s == 1) {
				s_s = 1; 
				i_ds = 1;
				GetComponent<Animator>().SetBool("Attack", true);
				Invoke("Att", 0.5f);
				Attack_s = 1;
				
			}
		}
		
		
		
		// Touch kaihi, same as button 2.
		if (CrossPlatformInputManager.GetButtonDown("Kaihing") && Kaihi_s <= 0)
		{
			s_s = 1;
			
			GetComponent<Animator>().SetBool("Kaihi", true);
			Invoke("Kai", 0.5f);
			Kaihi_s = 1;
			i_ds = 1;
			
		}
		
		
		// Touch dash, same as button 3.
		if(CrossPlatformInputManager.GetButton("Dashing") && s_s <= 0)
		{
			if (ido_sei == 1)
			{
				characterController.Move(transform.forward * Time.deltaTime * 2);
				
				GetComponent<Animator>().SetBool("Dash", true);
				
				gtime = 1;
				i_ds = 1;
				Attack_s = 0.5f;
				Kaihi_s = 0.5f;
				
			}
			if (ido_sei == 0)
			{
				gtime = 1;
				i_ds = 1;
				Attack_s = 0.5f;
				Kaihi_s = 0.5f;
				
			}
			
		}
		
		
		if (CrossPlatformInputManager.GetButtonDown("Change") && Change_s <= 0f)
		{
			GetComponent<Animator>().SetBool("Change", true);
			Invoke("Cha", 0.5f);
		}
		
		// Touch kaijo, same as button 10.
		if (CrossPlatformInputManager.GetButtonDown("kaijo"))
		{
			magic1 = 0;
			magic2 = 0;
		}
		
		
		// Touch heal, same as Alpha1.
		if(CrossPlatformInputManager.GetButtonDown("heal") && PlayerHPBar.player_hp > 0)
			
		{
			
			if (htime <0)
			{
				if (h1 == 0)
				{
					PlayerHPBar.player_hp = 60;
					h1++;
					htime = 1;
					
				}
				if (h1 == 2)
				{
					PlayerHPBar.player_hp = 60;
					h1++;
					htime = 1;
				}
				if (h1 == 4)
				{
					PlayerHPBar.player_hp = 60;
					h1++;
					htime = 1;
				}
				
			}
			if (htime>0f)
			{
				
			}
			
		}
		
	}
	
	/// <summary>
	/// Clears the Jump bool without touching jump.
	/// </summary>
	private void Call1()
	{
		GetComponent<Animator>().SetBool("Jump",false);
	}
	
	
	
	/// <summary>
	/// Start of a kaihi: Ju_s 0 pays 5 HP and sets gtime 1, Ju_s 1 pays 4 of sp._sp instead. Both
	/// set ioo for the forward push and move the object to layer 16 until EndKaihiHit puts it back
	/// on layer 13.
	/// </summary>
	private void StartKaihiHit()
	{
		if (Ju_s == 0 ) {
			
			PlayerHPBar.player_hp -=5;
			
			
			
			ioo = 1;
			
			
			gtime = 1f;
			
			
			gameObject.layer = 16;
		}
		if (Ju_s == 1) {
			ioo = 1;
			

			gameObject.layer = 16;
			sp._sp -=4;
		}
	}
	
	/// <summary>
	/// With Ju_s 0 this also sets gtime 0, allowing a jump right away instead of waiting for the
	/// ground ray.
	/// </summary>
	private void EndKaihiHit()
	{
		if (Ju_s == 0 ) {
			
			ioo = 0;
			
			gtime = 0;
			
			gameObject.layer = 13;
			
		}
		if (Ju_s == 1) {
			ioo = 0;
			
			gameObject.layer = 13;
		}
	}
	
	
	
	private void Jump_Start()
	{
		
		
	}
	
	private void Jump_End()
	{
		
		
	}
	
	
	/// <summary>
	/// Jattack_Start and Jattack_End only hold idoo for their span.
	/// </summary>
	private void Jattack_Start()
	{
		idoo = 1;
		
	}
	
	private void Jattack_End()
	{
		idoo = 0;
		
	}
	
	
	
	/// <summary>
	/// Costs 10 HP, brings the camera to distance 4, stops the drift with gravity 1 and slows time
	/// to a tenth. With timeScale 0.1 every deltaTime countdown and Invoke delay stretches tenfold
	/// in real time, so a 0.5 s Invoke takes 5 real seconds.
	/// </summary>
	private void Hissatu_Start()
	{
		
		PlayerHPBar.player_hp -= 10f;
		
		FollowCamera.distance = 4f;
		
		idoo = 1;
		
		monokuro = 1;
		
		gravity = 1;
		
		jump = 0;
		gtime = 1;
		
		GetComponent<Animator>().SetBool("Jump", false);
		
		Time.timeScale = 0.1f;
		
		AttackArea.Hitenabled = 1;
		
	}
	
	/// <summary>
	/// Undoes Hissatu_Start: camera distance 6, timeScale 1 and gravity 0, the same downward pull
	/// as 2. hissatu 0 with hissatu_ht 5 keeps hissatu at 0 for 5 s before Update returns it to 1.
	/// </summary>
	private void Hissatu_End()
	{
		FollowCamera.distance = 6f;
		
		
		
		hissatu_ht = 5;
		
		
		idoo = 0;
		
		hissatu = 0;
		
		hissatu_J = 0;
		
		monokuro = 0;
		
		gravity = 0;
		
		
		Time.timeScale = 1f;
		
		AttackArea.Hitenabled = 0;
	}
	
	
	
	/// <summary>
	/// Cost depends on Ju_s: 5 HP with Ju_s 0; with Ju_s 1, 2 of sp._sp when magic1–magic3 are all
	/// off or magic3 is on, and nothing when magic1 or magic2 is on without magic3. Then enables
	/// the hit, locks movement and starts the 2 units per second forward push.
	/// </summary>
	private void Attack_Start()
	{
		
		zangeki.zangeki_s = 1;
		
		if (Ju_s == 0)
		{
			PlayerHPBar.player_hp -= 5f;
		}
		if (Ju_s == 1)
		{if (magic2 == 0 && magic1 == 0 && magic3 == 0) {
			
			sp._sp -= 2;
			
		}
			if (magic3 == 1) {
				sp._sp -= 2;
				
			}
			if (magic1 == 1) {
			}
			if (magic2 == 1) {
			}
		}
		AttackArea.Hitenabled = 1;
		idoo = 1;
		
		at_mae = 1;
	}
	
	
	
	/// <summary>
	/// Clears all three flags Attack_Start set.
	/// </summary>
	private void Attack_End()
	{
		zangeki.zangeki_s = 0;
		AttackArea.Hitenabled = 0;
		
		idoo = 0;
		
		at_mae = 0;
	}
	
	
	
	/// <summary>
	/// Switches to Ju_s 1 with the Ura bool, where attacks and kaihi spend sp._sp instead of HP and
	/// jumps have no lift, and locks actions for a second.
	/// </summary>
	private void Change1_Start()
	{
		cha_joutai = 1;
		
		
		Ju_s = 1;
		
		idoo = 1;
		
		i_ds = 1;
		Kaihi_s = 1;
		Attack_s = 1;
		s_s = 1;
		
		
		
	}
	
	private void Change1_End()
	{
		idoo = 0;
		
	}
	
	/// <summary>
	/// Back to Ju_s 0 with the Omote bool, with the same one-second lockout.
	/// </summary>
	private void Change2_Start()
	{
		cha_joutai = 0;
		
		Ju_s = 0;
		
		idoo = 1;
		
		i_ds = 1;
		Kaihi_s = 1;
		Attack_s = 1;
		s_s = 1;
		
	}
	
	private void Change2_End()
	{
		idoo = 0;
		
	}
	
	/// <summary>
	/// HP 0 sends the next Update into its death branch.
	/// </summary>
	private void Down_Start()
	{
		PlayerHPBar.player_hp = 0;
	}
	
	
	
	/// <summary>
	/// Applies the effect of each magic flag that is 1, in flag order, then sets idoo 1 until
	/// Magic_End. Most magics assign sp.spp 4, 5 or 6; Update sets it back to 0 once sp._sp is low.
	/// </summary>
	private void Magic_Start()
	{
		
		if (magic1 == 1) {
			Debug.Log("magic1");
			
			// magic1, magic4 and magic5 only spawn an effect 2 units above the player.
			GameObject magicEffect1 = Instantiate(hitEffect4, transform.position, transform.rotation) as GameObject;
			magicEffect1.transform.localPosition = transform.position + new Vector3(0,2,0);
			
		}
		
		
		// magic2 spends 5 at cast and its effect lasts 2.8 s.
		if (magic2 == 1) {
			Debug.Log("magic2");			
			GameObject magicEffect2 = Instantiate(hitEffect2, transform.position,transform.rotation) as GameObject;  
			magicEffect2.transform.localPosition = transform.position + new Vector3(0,0.5f,0);
			
			Destroy(magicEffect2, 2.8f); 
			change_mg0 = 1;
			
			sp.spp = 5;
			
			sp._sp += -5;
		}
		
		
		// magic3 heals only with HP above 0 and htime run out, sharing h1 and htime with the heal
		// inputs. At h1 0 it goes through heal_up, which counts against heal_1 instead of h1 and
		// is gated by frag1; at h1 2 or 4 it heals directly and bumps h1. Each branch clears
		// magic1–magic3 after 1 s via mg_0s and refills sp._sp unless kaijo_mg0 is set.
		if (magic3 == 1) {
			mg_destroy = 0;
			
			if (PlayerHPBar.player_hp > 0)
			{
				
				
				
				Debug.Log("magic3");
				
				if (htime <0)
					
				{
					
					if (h1 == 0)
						
					{
						
						if(frag1)
							
						{
							
							heal_up();
							
							frag1 = false;
							
						}

						htime = 1;
						
						
						
						Invoke("mg_0s", 1f);
						
						mg_destroy = 0;
						
						
						
						sp.spp = 0;
						
						if (kaijo_mg0 == 0) {
							
							sp._sp = 30;
							
						}
						
						
						
					}
					
					if (h1 == 2)
						
					{
						
						GameObject healEffect = Instantiate(hitEffect, transform.position,Quaternion.identity) as GameObject;  
						healEffect.transform.localPosition = transform.position + new Vector3(0,0.5f,0);
						
						Destroy(healEffect, 0.8f); 
						
						PlayerHPBar.player_hp = 60;
						
						PlayerHPBar2.player_hp_2sou = 60;
						
						h1++;
						
						htime = 1;
						
						Invoke("mg_0s", 1f);
						
						mg_destroy = 0;
						
						sp.spp = 0;
						
						if (kaijo_mg0 == 0) {
							
							sp._sp = 30;
							
						}
						
						
						
					}
					
					if (h1 == 4)
						
					{
						
						GameObject healEffect = Instantiate(hitEffect, transform.position,Quaternion.identity) as GameObject;  
						healEffect.transform.localPosition = transform.position + new Vector3(0,0.5f,0);
						
						Destroy(healEffect, 0.8f); 
						
						PlayerHPBar.player_hp = 60;
						
						PlayerHPBar2.player_hp_2sou = 60;
						
						h1++;
						
						htime = 1;
						
						Invoke("mg_0s", 1f);
						
						mg_destroy = 0;
						
						sp.spp = 0;
						
						if (kaijo_mg0 == 0) {
							
							sp._sp = 30;
							
						}
						
						
						
					}
					
				}
				
				
				
				if (htime > 0f)
					
				{
					
				}
				
				
				
			}
			
			
			
		}
		
		
		
		if (magic4 == 1) {
			
			
			GameObject magicEffect4 = Instantiate(hitEffect3, transform.position,transform.rotation) as GameObject;  
			magicEffect4.transform.localPosition = transform.position + new Vector3(0,2,0);
			
			Debug.Log("magic4");
		}
		
		if (magic5 == 1) {
			Debug.Log("magic5");
			
			GameObject magicEffect5 = Instantiate(hitEffect5, transform.position, transform.rotation) as GameObject;
			magicEffect5.transform.localPosition = transform.position + new Vector3(0,2,0);
			
		}
		
		
		// magic6 sets the ceiling orientation: landing ray up (muki_j 3), gravity 7 drifting up at
		// 10, the Vertical axis reversed through h_muki 3, and the FollowCamera flip statics.
		if (magic6 == 1) {
			Debug.Log("magic6");
			
			muki_j = 3;
			
			
			FollowCamera.c_hhanten = 3;
			
			FollowCamera.t_hanten = 1;
			
			gravity= 7;
			
			h_muki = 3; 
			
			sp.spp = 4;
			
		}
		
		
		// magic7–magic10 share one recipe: muki_j, muki_kaiten, FollowCamera.c_hhanten and
		// hidari_hanntenn take 1, 2, 4 and 5 respectively, gravity takes 5, 6, 8 and 9, and each
		// sets gmuki 1, tobu 2 and the flat p_scale 1.
		if (magic7 == 1) {
			muki_j = 1;
			muki_kaiten = 1;
			FollowCamera.c_hhanten = 1;
			FollowCamera.t_hanten = 1;
			gravity = 5;
			h_muki = 1;
			gmuki = 1;
			
			
			tobu = 2;
			hidari_hanntenn = 1;
			p_scale = 1;
			Debug.Log("magic7");
			
			sp.spp = 4;
		}
		
		
		if (magic8 == 1) {
			
			muki_j = 2;
			muki_kaiten = 2;
			FollowCamera.c_hhanten = 2;
			FollowCamera.t_hanten = 1;
			gravity = 6;
			h_muki = 2;
			gmuki = 1;
			tobu = 2;
			hidari_hanntenn = 2;
			p_scale = 1;
			Debug.Log("magic8");
			
			sp.spp = 4;
		}
		
		
		
		if (magic9 == 1) {
			
			
			muki_j = 4;
			
			muki_kaiten = 4;
			
			FollowCamera.c_hhanten = 4;
			
			FollowCamera.t_hanten = 1;
			
			gravity = 8;
			
			h_muki = 4;
			
			gmuki = 1;
			
			
			
			tobu = 2;
			
			hidari_hanntenn = 4;
			
			p_scale = 1;
			
			Debug.Log("magic9");
			
			
			
			sp.spp = 4;
			
		}
		
		
		
		if (magic10 == 1) {
			
			
			
			muki_j = 5;
			
			muki_kaiten = 5;
			
			FollowCamera.c_hhanten = 5;
			
			FollowCamera.t_hanten = 1;
			
			gravity = 9;
			
			h_muki = 5;
			
			gmuki = 1;
			
			
			
			tobu = 2;
			
			hidari_hanntenn = 5;
			
			p_scale = 1;
			
			Debug.Log("magic10");
			
			
			
			sp.spp = 4;
			
		}
		
		
		
		
		
		// magic11 only sets magic_osi.
		if (magic11 == 1) {
			
			
			
			Debug.Log("magic11");
			
			sp.spp = 4;
			
			magic_osi = 1;
			
			
			
		}
		
		
		
		
		
		// magic12 picks SN_zishaku 1 or 2 from magic_zishaku, which flips 0.1 s later for the next
		// cast.
		if (magic12 == 1) {
			
			
			
			Debug.Log("magic12");
			
			
			
			if (magic_zishaku == 0) {
				
				SN_zishaku = 1;
				
				Invoke("ma_zishaku1", 0.1f);
				
			}
			
			if (magic_zishaku == 1) {
				
				SN_zishaku = 2;
				
				Invoke("ma_zishaku2", 0.1f);
				
			}
			
			
			
			sp.spp = 6;
			
		}
		
		
		
		// magic13 spends 5 at cast; its effect, 3 units above the player, lasts 3.8 s.
		if (magic13 == 1) {
			
			Debug.Log("magic13");
			
			
			GameObject magicEffect13 = Instantiate(hitEffect6, transform.position, transform.rotation) as GameObject;
			
			magicEffect13.transform.localPosition = transform.position + new Vector3(0,3,0);
			Destroy(magicEffect13, 3.8f);
			
			
			
			sp._sp += -5;
			
			
			change_mg0 = 1;
			
			sp.spp = 5;
			
		}
		
		
		
		// magic14 sets magic_juuryoku, making Update track the position into R, X and the
		// *_muki_dead fields.
		if (magic14 == 1) {
			
			Debug.Log("magic14");
			
			magic_juuryoku = 1;
			
			sp.spp = 6;
			
		}
		
		
		
		if (magic15 == 1) {
			
			toumei_arawareru = 1;
			
			sp.spp = 6;
			
			Debug.Log("magic15");
		}
		
		
		
		// magic16 sets doku_suityuu; Update clears it again when sp._sp runs low.
		if (magic16 == 1) {
			
			Debug.Log("magic16");
			
			doku_suityuu = 1;
			
			
			
			change_mg0 = 1;
			
			sp.spp = 5;
			
		}
		
		
		
		// magic17 sets Fly1 now and enables Space flight 0.5 s later through magic17_kuutyuu.
		if (magic17 == 1) {
			
			Debug.Log("magic17");
			
			Invoke("magic17_kuutyuu", 0.5f);
			
			change_mg0 = 1;
			
			sp.spp = 5;
			
			
			
			GetComponent<Animator>().SetBool("Fly1", true);
			
		}
		
		
		
		// With no flag on and mg_0 at 0, mg_item is set to 1 for 0.1 s and then cleared by mg_i.
		if (magic1 == 0 && magic2 == 0 && magic3 == 0 && magic4 == 0 && magic5 == 0 && magic6 == 0 && magic7 == 0 && magic8 == 0 && magic9 == 0 && magic10 == 0 && magic11 == 0 && magic12 == 0 && magic13 == 0 && magic14 == 0 && magic15 == 0 && magic16 == 0 && magic17 == 0) {
			
			Debug.Log("magic0");
			
			if (mg_0 == 0) {
				if (magic3 == 1) {
					mg_destroy = 0;
				}
				else {
					mg_item = 1;
					Invoke("mg_i", 0.1f);
					mg_destroy = 0;
				}
			}
			
			
		}
		
		
		
		idoo = 1;
		
	}
	
	
	
	private void Magic_End()
	{
		
		idoo = 0;
		
	}
	
	
	
	private void mg_i()
	{
		
		mg_item = 0;
		
	}
	
	
	
	/// <summary>
	/// Back step: 8 units per second backward, hit off, layer 16, 5 HP; clears at_mae and
	/// jump_at_mae so no forward push competes.
	/// </summary>
	private void Back_Start()
	{
		
		at_back = 1;
		
		idoo = 1;
		
		AttackArea.Hitenabled = 0;
		
		at_mae = 0;
		
		jump_at_mae = 0;
		
		gameObject.layer = 16;
		
		PlayerHPBar.player_hp -= 5f;
		
	}
	
	
	
	/// <summary>
	/// Restores layer 13 and movement.
	/// </summary>
	private void Back_End()
	{
		
		at_back = 0;
		
		idoo = 0;
		
		AttackArea.Hitenabled = 0;
		
		
		
		gameObject.layer = 13;
		
	}
	
	
	
	/// <summary>
	/// Lunge: at_forward moves forward 8 units per second with the hit on, i_ds 0.7 blocks jumps,
	/// and it costs 5 HP.
	/// </summary>
	private void Attack_Back_Start()
	{
		
		at_forward = 1;
		
		idoo = 1;
		
		i_ds = 0.7f;
		
		AttackArea.Hitenabled = 1;
		
		PlayerHPBar.player_hp -= 5f;
		
	}
	
	
	
	private void Attack_Back_End()
	{
		
		at_forward = 0;
		
		idoo = 0;
		
		AttackArea.Hitenabled = 0;
		
		
		
	}
	
	
	
	/// <summary>
	/// Air attack: 7 units per second forward for 5 HP; Hisatu0 sets hissatu to 0 0.3 s in.
	/// </summary>
	private void Jump_Attack_Start()
	{
		AttackArea.Hitenabled = 1;
		
		idoo = 1;
		
		jump_at_mae = 1;
		
		Invoke("Hisatu0", 0.3f);
		
		PlayerHPBar.player_hp -= 5f;
		
	}
	
	
	
	private void Jump_Attack_End()
	{
		AttackArea.Hitenabled = 0;
		
		idoo = 0;
		
		jump_at_mae = 0;
		
	}	
	
	/// <summary>
	/// Kai, Att and Cha are the 0.5 s delayed clears of the Kaihi, Attack and Change bools the
	/// inputs set.
	/// </summary>
	private void Kai()
	{
		GetComponent<Animator>().SetBool("Kaihi", false);
		
	}	
	
	private void Att()
	{
		GetComponent<Animator>().SetBool("Attack", false);
		
	}	
	
	private void Cha()
	{
		GetComponent<Animator>().SetBool("Change", false);
	}	
	
	
	
	/// <summary>
	/// Invoked 1 s after a magic3 heal, clearing magic1–magic3.
	/// </summary>
	private void mg_0s()
	{
		magic1 = 0;
		magic2 = 0;
		magic3 = 0;
		
	}	
	
	private void OnGUI()
	{
	}
	

	
	public Texture Attack1;
	
	public Texture Attack2;
	
	
	
	public Texture Kaihi1;
	
	public Texture Kaihi2;
	
	
	
	public Texture Dash1;
	
	public Texture Dash2;
	
	
	
	public Texture Jump1;
	
	public Texture Jump2;
	
	
	
	
	
	public Texture texture0;
	
	public Texture texture1;
	
	public Texture texture2;
	
	public Texture texture3;
	
	public Texture texture4;
	
	public Texture texture5;
	
	public Texture texture6;
	
	public Texture texture7;
	
	public Texture texture8;
	
	public Texture texture9;
	
	
	
	public int i_g;
	
	public int i_i;
	
	/// <summary>
	/// 0 or 1, set by Change1_Start and Change2_Start. With 1, attacks and kaihi spend sp._sp
	/// instead of HP and jump inputs give no lift.
	/// </summary>
	public static int Ju_s;
	
	/// <summary>
	/// jump 1 and 2 select the 12 and 22 units per second lifts in Update; Ju clears it after 0.5
	/// s.
	/// </summary>
	public static float jump;
	public static float jump2;
	public static float jump3;
	
	/// <summary>
	/// Jump lockout: jumps need i_ds at 0 or below.
	/// </summary>
	public static float i_ds;
	
	/// <summary>
	/// Lockouts for dash (s_s), kaihi and attack; each input needs its timer at 0 or below.
	/// </summary>
	public static float s_s;
	public static float Kaihi_s;
	public static float Attack_s;
	
	public float Change_s;
	
	/// <summary>
	/// Selects the constant drift in Update; Start and sp0_after use 2.
	/// </summary>
	public static int gravity;

	public static int tobu;
	public static int gmuki;
	
	/// <summary>
	/// h_muki 3 reverses the Vertical axis; muki_kaiten 1–5 holds rotation at identity; muki_j sets
	/// where the landing and jump rays point (0 down, 1 right, 2 left, 3 up, 4 forward, 5 back).
	/// </summary>
	public static int h_muki;
	public static int muki_kaiten;
	public static int muki_j;
	
	/// <summary>
	/// 0 when the landing ray hit this frame, 1 in the air; it chooses between the normal jump and
	/// jump 2.
	/// </summary>
	public int tyaku_s;
	
	/// <summary>
	/// 1 when airborne in muki_j 0; the Hissatu attack needs it.
	/// </summary>
	public static int hissatu_J;

	/// <summary>
	/// Set to 1 by Hissatu_Start and 0 by Hissatu_End and Start; this class only writes it.
	/// </summary>
	public static int monokuro;

	public float X_muki_dead;
	public float RX_muki_dead;
	
	public float Z_muki_dead;
	public float RZ_muki_dead;
	
	public static int hissatu_sw;
	
	
	
	public Texture2D Hissatucut;
	
	/// <summary>
	/// Each is 0 or 1 in this class; while one is 1, its block in Update watches sp._sp and sets
	/// its lockouts.
	/// </summary>
	public static int magic1;
	public static int magic2;
	public static int magic3;
	public static int magic4;
	public static int magic5;
	public static int magic6;
	public static int magic7;
	public static int magic8;
	public static int magic9;
	public static int magic10;
	public static int magic11;
	public static int magic12;
	public static int magic13;
	public static int magic14;
	public static int magic15;
	public static int magic16;
	public static int magic17;
	
	
	public int m1;
	public int m2;
	public int m3;
	public int m4;
	public int m5;
	public int m6;
	public int m7;
	public int m8;
	public int m9;
	public int m10;
	public int m11;
	public int m12;
	public int m13;
	public int m14;
	public int m15;
	public int m16;
	public int m17;
	
	
	
	/// <summary>
	/// While positive, the player does not turn toward the input.
	/// </summary>
	public static float i_m;
	
	
	
	public Texture texture10;
	
	public Texture texture11;
	
	public Texture texture12;
	
	
	
	/// <summary>
	/// 0 for the normal 10,10,10 scale, 1 for the flat 40,1,40 wall scale.
	/// </summary>
	public static int p_scale;
	
	
	
	/// <summary>
	/// Input movement waits until this runs out.
	/// </summary>
	public static float idoo_s;
	
	public static int speed_yuka;
	
	
	public static int gr;
	
	public static int g_p;
	public static int g_saka;
	
	/// <summary>
	/// Jump gate: 0 allows a jump, 1 blocks it; the ground ray in Update sets 0 only while standing
	/// with i_g 0.
	/// </summary>
	public static float gtime;
	
	public static float jtime;
	
	
	public static float stime;
	
	public static float dtime;
	
	
	public GameObject hitEffect;
	public GameObject hitEffect2;
	public GameObject hitEffect3;
	public GameObject hitEffect4;
	public GameObject hitEffect5;
	public GameObject hitEffect6;

	
	
	/// <summary>
	/// Heal use counter shared by the heal inputs and magic3: 0, 2 and 4 allow a heal.
	/// </summary>
	public int h1;
	public int h2;
	public int h3;
	
	
	/// <summary>
	/// Seconds until the next heal is allowed.
	/// </summary>
	public float htime;
	
	public float ptime;
	
	
	
	public Texture texture13;
	
	public Texture texture14;
	
	public Texture texture15;
	
	public Texture texture16;
	
	private CharacterController characterController;
	
	
	
	/// <summary>
	/// 0 until dam runs after death; 1 makes Update schedule hp().
	/// </summary>
	public static int dead;
	
	
	
	public float R;
	public float X;
	public static float Y;
	
	public float Z;
	
	
	
	public int at_mae;
	public static int t_mae;
	/// <summary>
	/// Forward push flags for attack phases, read by the Move blocks in Update.
	/// </summary>
	public int jump_at_mae = 0;
	
	public static int suityuu_s;
	
	public static int kuutyuu_s;
	
	public int at_back = 0;
	public static int at_forward;
	
	public static int hissatu_damage;
	
	/// <summary>
	/// Countdown set to 5 by Hissatu_End; while it is within 0 to 10, hissatu cannot recover from
	/// 0.
	/// </summary>
	public static float hissatu_ht;
	
	/// <summary>
	/// 1 lets hissatu_time run; set when hissatu is above 1 and cleared when it falls below 1.
	/// </summary>
	public int hissatu_t;
	
	
	
	public static int mg_destroy;
	
	public static int mg_item;
	/// <summary>
	/// change_mg0 is held at 1 while most magics are on and cleared by the cancel helpers;
	/// kaijo_mg0 1 keeps elseMagic_all and the magic3 heal from refilling sp._sp to 30.
	/// </summary>
	public static int change_mg0;
	public static int kaijo_mg0;
	
	public static int camera_damage;
	
	public static int camera_down;
	
	
	
	public static int camera_dasshu;
	
	public float camera_dasshu_time;
	
	public static float rakka_b;
	
	public static float mg_0;
	
	public static float mg_rakka;
	public static float mg_rakka2;
	
	
	
	private Vector3 forceRotateDirection;
	
	
	
	//回復魔法
	
	public static float heal_suu;
	
	/// <summary>
	/// Gate for heal_up from magic3: false from the cast until heal_up2 runs 0.5 s later.
	/// </summary>
	public bool frag1;
	
	
	
	public static float ura_rakka;
	
	public static float ura_rakka_time;
	
	/// <summary>
	/// World-space keyboard translate mode used by the walk code for the wall orientations.
	/// </summary>
	public static int hidari_hanntenn;
	public static int migi_hanntenn;
	public static int mae_hanntenn;
	public static int usiro_hanntenn;
	
	
	
	//必殺技
	public static int hissatu_sk1;
	public static int hissatu_sk2;
	public static int hissatu_sk3;
	public static int hissatu_sk4;
	public static int hissatu_sk5;
	public static int hissatu_sk6;
	public static int hissatu_sk7;
	
	/// <summary>
	/// 0 none, 1 sets N_zi, 2 sets S_zi, copied into those fields each frame.
	/// </summary>
	public static int SN_zishaku = 0;
	public static int S_zi = 0;
	public static int N_zi = 0;
	
	public static int sui_ki = 0;
	
	public static int cha_joutai = 0;
	
	
	
	public static int toumei_arawareru;
	
	
	
	
	
	public static int doku_suityuu;
	
	public int mot_sei;
	
	public static int m_se;
	
	
	
	public static int magic_zishaku;
	public static int magic_osi;
	public static int magic_juuryoku;
	public static int mgjump_seigyo;
	
	public int hyouzi_yokusei;
	
	/// <summary>
	/// Reset to 0 once atcombo_time is negative and capped at 10.
	/// </summary>
	public static int attack_combo = 0;
	public static float atcombo_time = 0;
	
	
	
	public static float mghorming_tuiseki;
	
	
	
	//飛ばす力です
	
	public float jumpSpeed = 113f;
	
	//重力です
	
	public float gravity2 = 118.1f;
	
	// 回転速度
	
	public float rotationSpeed = 3360;
}
