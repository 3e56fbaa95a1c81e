/*
 * Draws an IMGUI panel that turns this object, toggles a look mode, and spawns heal effects at the
 * Player object. Every button disables the eria object's collider and schedules Call1 or Call2
 * 0.01 s later. Both send StopMove2 to the player, and Call2 also re-enables that collider.
 * healdead is reset to 0 in Start, and any nonzero value hides every button, while the static
 * tomaru mirrors the look mode.
 */
using UnityEngine;

public class HealLookPanel : MonoBehaviour
{
	public int RotateState;
	public int LookState;
	public int HealStage;
	public static int tomaru=0;
	public static int healdead;

	public Transform lookTarget;
	public GameObject Obj;
	public GameObject healEffect;
	private float baseWidth = 854f;
	private float baseHeight = 480f;
	
	void Start ()
	{	
		lookTarget = GameObject.Find("Player").transform;
		Obj = GameObject.Find("eria").gameObject;
		healdead = 0;
	}

	void Update ()
	{	
		// While look mode is on, this disables the collider again every frame, so a re-enable from
		// Call2 lasts only until the next Update.
		if(LookState==1){
			Obj.GetComponent<Collider>().enabled=false;
		}
	}

	void OnGUI()
	{
		// Scales the GUI from an 854 by 480 layout, so the button rects below use that base space;
		// on a 1708 by 960 screen each rect doubles in size and position.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity,
		                           new Vector3(Screen.width / baseWidth, Screen.height / baseHeight, 1));

		if(healdead == 0){
		if (GUI.Button(new Rect(780, 270, 80, 40), "KRpose")){
			transform.Rotate(0,2,0);
			// Because Invoke runs on scaled time, a timeScale of 0 also holds back Call2 until
			// time is restored, as KLpose does. RotateState counts net presses.
			Time.timeScale = 0;
			RotateState++;
			Obj.GetComponent<Collider>().enabled=false;
			Invoke("Call2",0.01f);
		}
		// Shown only after KRpose. Each press undoes one 2 degree turn and restores normal time.
		if (RotateState>=1 && GUI.Button(new Rect(620, 270, 80, 40), "KLpose")){
			transform.Rotate(0,-2,0);
			Time.timeScale = 1;
			RotateState--;
			Obj.GetComponent<Collider>().enabled=false;
			Invoke("Call2",0.01f);
		}}

		// The look buttons are hidden while FollowCamera.TargetIndex is nonzero.
		if(healdead == 0 && FollowCamera.TargetIndex == 0){
		// look and nosee share one rect, and LookState picks which one is drawn; pressing one
		// flips LookState, so the other appears on the next GUI pass.
		if (LookState==0&&GUI.Button(new Rect(780, 180, 80, 40), "look")){
			// look uses Call1, which leaves the collider off, while nosee uses Call2, which turns
			// it back on.
			Invoke("Call1",0.01f);
			Obj.GetComponent<Collider>().enabled=false;
			tomaru=1;
			LookState++;
			
		}
		if (LookState==1&&GUI.Button(new Rect(780, 180, 80, 40), "nosee")){
			Invoke("Call2",0.01f);
			tomaru=0;
			Obj.GetComponent<Collider>().enabled=false;
			LookState--;
		}}

		if(healdead == 0){
		// HealStage walks from 0 to 3. heal1, heal2 and heal3 each spawn one healEffect at the
		// player for 10.3 s and advance the stage; at 3, nashi spawns nothing and keeps the stage.
		if (HealStage==0 && GUI.Button(new Rect(780, 130, 80, 40), "heal1")){
			GameObject effect = Instantiate( healEffect,
			                                lookTarget.transform.position,
			                                Quaternion.identity ) as GameObject;
			effect.transform.localPosition
				= lookTarget.transform.position
					+ new Vector3( 0.0f, 0.0f, 0.0f );
			Destroy( effect, 10.3f );

			Obj.GetComponent<Collider>().enabled=false;
			Invoke("Call2",0.01f);

			HealStage++;
		}
		if (HealStage==1 && GUI.Button(new Rect(780, 130, 80, 40), "heal2")){
			GameObject effect2 = Instantiate( healEffect,
			                                 lookTarget.transform.position,
			                                 Quaternion.identity ) as GameObject;
			effect2.transform.localPosition
				= lookTarget.transform.position
					+ new Vector3( 0.0f, 0.0f, 0.0f );
			Destroy( effect2, 10.3f );
			Obj.GetComponent<Collider>().enabled=false;
			Invoke("Call2",0.01f);
			HealStage++;
		}
		if (HealStage==2 && GUI.Button(new Rect(780, 130, 80, 40), "heal3")){
			GameObject effect3 = Instantiate( healEffect,
			                                 lookTarget.transform.position,
			                                 Quaternion.identity ) as GameObject;
			effect3.transform.localPosition
				= lookTarget.transform.position
					+ new Vector3( 0.0f, 0.0f, 0.0f );
			Destroy( effect3, 10.3f );
			Obj.GetComponent<Collider>().enabled=false;
			Invoke("Call2",0.01f);
			HealStage++;
		}
		if (HealStage==3 && GUI.Button(new Rect(780, 130, 80, 40), "nashi")){
			Obj.GetComponent<Collider>().enabled=false;
			Invoke("Call2",0.01f);
		}}

	}
	void Call1(){
		lookTarget.SendMessage("StopMove2");
	}

	void Call2(){
	    lookTarget.SendMessage("StopMove2");
		Obj.GetComponent<Collider>().enabled=true;
		}

}
