/*
 * Ball that falls under gravity through its CharacterController and can be caught, carried and
 * thrown. Inside a "Catch" trigger with Playermove.Ju_s and mg_item at 1, it attaches to the
 * player at target, and 0.2 s later CatchStage becomes 1. While it is held, Update points it at
 * target2 and sets player flags. A "Throw" trigger, or running out of sp._sp with every listed
 * magic flag at 0, detaches it, and stage 2 launches it forward and up until Call3 returns it to
 * stage 0.
 */
using UnityEngine;

public class moti_ball2 : MonoBehaviour {
	const float GravityPower = 9.8f;
	public float ttime=0;
	public float motitime = 0;
	public float throwtime = 0;
	public bool is_pressing=false;
	
	/// <summary>
	/// CatchStage is 0 when free, 1 when held and 2 when thrown; it is changed only by Call1,
	/// Call2, Call2_2 and Call3.
	/// </summary>
	public float CatchStage = 0f;
	public float SpecialActive = 0f;
	
	public GameObject player;
	/// <summary>
	/// target is where the ball sits when caught; target2 is what it faces while held.
	/// </summary>
	public Transform target;
	public Transform target2;
	public int moti_sp = 0;
	public Vector3 destination;
	
	CharacterController characterController;
	public int GravityEnabled=1;//ball1動
	Vector3 velocity=Vector3.zero;
	// Use this for initialization
	void Start () {
		player = GameObject.Find("Player");
		characterController = GetComponent<CharacterController>();
		
		destination = transform.position;
	}
	
	void Damage(){
		this.GetComponent<Renderer>().material.color = Color.red;
		Destroy(gameObject, 0.5f);
	}
	
	void OnTriggerStay(Collider other){
		if(other.tag == "Catch" && Playermove.Ju_s == 1){
			// Update counts motitime down and tints the ball red while it is positive, so the tint
			// lasts about 0.1 s after the last stay.
			motitime = 0.1f;
			if (Playermove.mg_item == 1 && CatchStage == 0f) {
				SpecialActive = 1f;
				sp._sp = 30f;
				transform.parent = player.transform;
				GetComponent<Transform>().position = target.position;
				GravityEnabled = 0;
				// CatchStage becomes 1 only after 0.2 s, so every stay in that window queues
				// another Call1; the first to fire cancels the rest.
				Invoke ("Call1",0.2f);


						
			}
		}
		if(other.tag == "Throw" && Playermove.Ju_s == 1){
			motitime = 0.1f;
			// A throw only starts from the held stage; it clears the parent so the ball moves on
			// its own.
			if (Playermove.mg_item == 1 && CatchStage == 1f) {
				sp.spp = 0f;
				transform.parent = null;
				sp._sp = 30f;
				Invoke("Call2",0.2f);

			}
		}
	}
	void Call1(){
			CancelInvoke("Call1");
			CatchStage = 1;

	}
	void Call2(){
		CancelInvoke("Call2");
		CatchStage = 2;
		sp._sp = 30f;
		// The thrown stage lasts 1.5 s before Call3 resets everything.
		Invoke ("Call3", 1.5f);
	}
	void Call2_2(){
		CancelInvoke("Call2_2");
		Playermove.idoo = 0;
		CatchStage = 2;
		if(moti_sp == 1){
			// moti_sp is set to 1 only while held, so Call3 is scheduled only if the ball reached
			// stage 1.
			Invoke ("Call3", 1f);
			sp._sp = 30f;
		}
		Playermove.Kaihi_s = 3f;
		Playermove.s_s = 3f;

		
	}
	void Call3(){
		SpecialActive = 0f;
		CatchStage = 0f;
		moti_sp = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// Only the sign of motitime is read; when it is exactly zero, the colour is left as it
		// was.
		motitime-=Time.deltaTime;
		throwtime-=Time.deltaTime;
		
		if(GravityEnabled==1){
			// Gravity
			velocity+=Vector3.down * GravityPower *Time.deltaTime;
			characterController.Move(velocity * Time.deltaTime);
			if(characterController.isGrounded){
				velocity=Vector3.zero;
			}
		}
		if(GravityEnabled==0){
			velocity=Vector3.zero;			
		}
		
		if(motitime > 0){
			this.GetComponent<Renderer>().material.color = Color.red;
		}
		if(motitime < 0){
			this.GetComponent<Renderer>().material.color = Color.white;
		}
		if(SpecialActive == 1f){
			// This runs every frame while the condition holds and queues a Call2_2 each time; the
			// first call cancels the rest.
			if(sp._sp <= 0 && Playermove.magic1 == 0 && Playermove.magic2 == 0 && Playermove.magic3 == 0 &&  Playermove.magic4 == 0 && Playermove.magic5 == 0 && Playermove.magic6 == 0 && Playermove.magic7 == 0 && Playermove.magic8 == 0 && Playermove.magic9 == 0 && Playermove.magic10 == 0 && Playermove.magic11 == 0 && Playermove.magic12 == 0 && Playermove.magic13 == 0 && Playermove.magic14 == 0 && Playermove.magic15 == 0 && Playermove.magic16 == 0 && Playermove.magic17 == 0 && sp.sp_ball == 0){
				Playermove.idoo = 1;
				sp.spp = 0f;
				Playermove.change_mg0 = 0;
				transform.parent = null;
				Invoke("Call2_2",0.2f);
				Playermove.kaijo_mg0 = 0;
				
			}
			// This is reapplied every frame while held, so the ball keeps facing target2 as the
			// player moves.
			if( CatchStage == 1f){
				transform.LookAt (target2);
				Playermove.change_mg0 = 1;
				sp.spp = 3f;
				GravityEnabled = 0;
				Playermove.kaijo_mg0 = 1;
				Playermove.Attack_s = 0.1f;
				Playermove.Kaihi_s = 0.1f;
				Playermove.s_s = 0.1f;
				moti_sp = 1;
			}
			if( CatchStage == 2f){
				sp.spp = 0f;
				Playermove.change_mg0 = 0;
				
				// Self space follows the facing set by LookAt: each second the ball moves 6.1
				// forward and 8.1 up, while the re-enabled gravity pulls it down faster each
				// frame.
				transform.Translate(Vector3.forward * 6.1f*1f * Time.deltaTime, Space.Self);

				transform.Translate(Vector3.up * 8.1f*1f * Time.deltaTime, Space.Self);
				GravityEnabled = 1;
				Playermove.kaijo_mg0 = 0;
			}
		}
		
	}
}
