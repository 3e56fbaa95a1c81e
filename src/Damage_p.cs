/*
 * Applies a hit to the player when P_Damage is received. On layer 13 it cuts both HP values by 25
 * and sets the Damage animation. It also tints the P_body child red, sets Playermove speeds to
 * 0.5, spawns a hit effect and bobs the camera; Da undoes the animation, tint and flags 0.5 s
 * later. On any other layer, with Ju_s 0, time slows to 0.1 and the camera moves in until Da2
 * restores both.
 */
using UnityEngine;

public class Damage_p : MonoBehaviour {
	public GameObject _child1;
	public static int kaihi_time=1;
	public GameObject hitEffect;


	
	// Use this for initialization
	void Start () {
		_child1 = this.transform.FindChild("P_body").gameObject;
	}
	
	// Update is called once per frame
	void Update () {
	}
	void P_Damage(){
		if (gameObject.layer == 13) {
			exp.exp_no_dame=0f;
			exp.exp_chain=0f;
			PlayerHPBar.player_hp -= 25f;
			PlayerHPBar2.player_hp_2sou-=25f;
			GetComponent<Animator> ().SetBool ("Damage", true); 
			_child1.gameObject.GetComponent<Renderer> ().material.color = Color.red;
			Playermove.camera_damage = 1;
			Playermove.i_ds = 0.5f;
			Playermove.Attack_s = 0.5f;
			Playermove.Kaihi_s = 0.5f;
			Playermove.s_s=0.5f;
			Playermove.idoo = 1;
			GameObject effect = Instantiate( hitEffect,
			                                transform.position,
			                                Quaternion.identity ) as GameObject;
			effect.transform.localPosition
				= transform.position
					+ new Vector3( 0.0f, 0.5f, 0.0f );
			Destroy( effect, 0.5f );
			// The camera y offset steps through 2.55, 2.45 and 2.5 at 0.1 s intervals, via
			// Ca_wave1 and Ca_wave2.
			FollowCamera.offset.y=2.55f;
			Invoke ("Ca_wave1",0.1f);

			Invoke ("Da",0.5f);
		}
			else{
			if(Playermove.Ju_s==0){
				// hissatu rises, and hissatu_time resets to 20, only while hissatu_ht is negative.
				if(Playermove.hissatu_ht<0){
					Playermove.hissatu++;
					Playermove.hissatu_time=20f;
				}
				FollowCamera.distance=5f;
				Time.timeScale = 0.1f;
				
				// Invoke runs on scaled time, so at timeScale 0.1 this 0.05 s delay lasts about
				// 0.5 s of real time.
				Invoke ("Da2",0.05f);

			}
		}
		
	}
	void Da(){
		GetComponent<Animator> ().SetBool ("Damage", false); 
		_child1.gameObject.GetComponent<Renderer> ().material.color = Color.gray;
		Playermove.idoo = 0;
		Playermove.camera_damage = 0;
	}
	void Da2(){
		FollowCamera.distance=6f;
		Time.timeScale = 1f; 
	}
	void Ca_wave1() {
		
		FollowCamera.offset.y = 2.45f;
		
		Invoke ("Ca_wave2",0.1f);
		
	}
	
	void Ca_wave2() {
		
		FollowCamera.offset.y = 2.5f;
		
		Invoke ("Ca_wave3",0.1f);
		
	}
	void Ca_wave3() {
		
	}
}
