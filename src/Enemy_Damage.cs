/*
 * Runs an enemy's health bar, target markers and hit handling. At zero health, Update moves _child
 * to layer 18, awards chain and experience, and schedules destruction. The markers stay hidden
 * from Start until this enemy first becomes the camera target, then stay enabled while their
 * colour follows the targeting state. E_Damage takes 70 or 35 health on a Ju_s 0 hit, or on Ju_s 1
 * selects magic3 and sets sp.spp to 4.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Enemy_Damage : MonoBehaviour {
	public Slider _slider;
	public Image _Image;
	public Image _Image2;
	public GameObject _child;
	public GameObject _child_damege;
	public bool frag;
	public	float enemy_hp = 1000f;
	

	// Use this for initialization
	void Start () {
		_Image.enabled=false;
		_Image2.enabled=false;
		frag = true;
	}
	/// <summary>
	/// Counts one more kill in exp_chain; it is called only from the death branch while frag is
	/// still true.
	/// </summary>
	void chain(){
		exp.exp_chain++;
		frag = false;
	}
	
	// Update is called once per frame 
	void Update () {

		if (enemy_hp > _slider.maxValue) {
			enemy_hp = _slider.maxValue;
		}
		
		// スライダーの値をenemy_hp相当に変更
		_slider.value = enemy_hp;

		// Runs every frame until the destroy. Once per death, exp_no_dame grows by 0.01 and exp_p
		// by 0.1 plus exp_no_dame. From 0, the first death adds 0.11 and the next adds 0.12.
		if (enemy_hp <= 0) {
			_child.gameObject.layer = 18;
			if (frag == true) {
				chain();
				frag = false;
				exp.exp_no_dame+=0.01f;
				exp.exp_p+=0.1f + exp.exp_no_dame;
			}
			Destroy (gameObject, 1.5f);
			FollowCamera.lookTarget2=FollowCamera.PlayerTransform;
		}
		if (FollowCamera.lookTarget2 == this.gameObject.transform) {
			_Image.enabled=true;
			_Image2.enabled=true;
		}

		// Yellow only while this enemy is the target and TargetIndex is 1.
		if(FollowCamera.lookTarget2 == this.gameObject.transform && FollowCamera.TargetIndex==1){
			_Image.enabled=true;
			_Image2.enabled=true;
			_Image.color= Color.yellow;
		}else{
			_Image.color= Color.magenta;
		}
		
		
		
	}
	
	void E_Damage(){
		FollowCamera.lookTarget2 = this.gameObject.transform;
		AttackArea.Hitenabled=0;
		if(Playermove.Ju_s==0){
		if (Playermove.hissatu_damage==1){
			enemy_hp -= 70f;
			// Ca_Edame1 always swings x to -0.15, so a special hit goes 0.15, -0.15, 0 and a
			// normal hit goes 0.05, -0.15, 0.
			FollowCamera.offset.x=0.15f;
			
			Invoke ("Ca_Edame1",0.1f);
		}
		if(Playermove.hissatu_damage==0){
			enemy_hp -= 35f;
			FollowCamera.offset.x=0.05f;
			
			Invoke ("Ca_Edame1",0.1f);
				// Only a normal hit flashes _child_damege red; Ca_Edame2 turns it gray about 0.2 s
				// later.
				_child_damege.gameObject.GetComponent<Renderer> ().material.color = Color.red;
		}}
		if(Playermove.Ju_s==1){
			// Of magic1 through magic17, only magic3 is left at 1.
			Playermove.magic1 = 0;
			Playermove.magic2 = 0;
			Playermove.magic3 = 1;
			Playermove.magic4 = 0;
			Playermove.magic5 = 0;
			Playermove.magic6 = 0;
			Playermove.magic7 = 0;
			Playermove.magic8 = 0;
			Playermove.magic9 = 0;
			Playermove.magic10 = 0;
			Playermove.magic11 = 0;
			Playermove.magic12 = 0;
			Playermove.magic13 = 0;
			Playermove.magic14 = 0;
			Playermove.magic15 = 0;
			Playermove.magic16 = 0;
			Playermove.magic17 = 0;
			sp.spp=4f;
		}
		
	}
	
	void Ca_Edame1(){
		
		FollowCamera.offset.x=-0.15f;
		
		Invoke ("Ca_Edame2",0.1f);
		
		
	}
	
	void Ca_Edame2(){
		_child_damege.gameObject.GetComponent<Renderer> ().material.color = Color.gray;
		FollowCamera.offset.x=0f;
		Invoke ("Ca_Edame" , 0.1f);
	}
}
