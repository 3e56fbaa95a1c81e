/*
 * Keeps an enemy's health in step with a UI slider and applies hits. Update caps enemy_hp at the
 * slider maximum, shows it, and schedules destruction at zero. A "ballability" trigger either
 * finishes the enemy at once or sends E_Damage to the touching object's parent. E_Damage lowers
 * health by an amount picked from Playermove flags and starts a camera shake through Ca_Edame1 and
 * Ca_Edame2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Damage : MonoBehaviour {
	public Slider _slider;
	public float enemy_hp = 100f;

	private GameObject _child;
	

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame 
	void Update () {
		if (enemy_hp > _slider.maxValue) {
			enemy_hp = _slider.maxValue;
		}
		
		// スライダーの値をenemy_hp相当に変更
		_slider.value = enemy_hp;

		// Repeats every frame until the delayed destroy. The camera target returns to
		// FollowCamera.PlayerTransform.
		if (enemy_hp <= 0) {
			Destroy (gameObject, 1.5f);
			FollowCamera.lookTarget2=FollowCamera.PlayerTransform;
		}
		
	}




	void OnTriggerEnter(Collider other) {
		if (other.tag == "ballability") {
			// With a maxValue of 100, the quick finish applies at enemy_hp 20 or below.
			if(enemy_hp <= _slider.maxValue * 0.2f){
				ball_E_dame.ball_ability = 1;
				Destroy (gameObject, 0.1f);
			}else{
			other.gameObject.transform.parent.SendMessage("E_Damage");
			}
		}
		}

	void E_Damage(){
		FollowCamera.lookTarget2 = this.gameObject.transform;
		AttackArea.Hitenabled=0;
		// Ju_s 0 deals damage, 50 when hissatu_damage is 1 and 15 when it is 0; Ju_s 1 deals none
		// and selects magic1 instead.
		if(Playermove.Ju_s==0){
		if (Playermove.hissatu_damage==1){
			enemy_hp -= 50f;
			FollowCamera.offset.x=0.05f;
		
			Invoke ("Ca_Edame1",0.1f);
		}
		if(Playermove.hissatu_damage==0){
			FollowCamera.offset.x=0.05f;
			Invoke ("Ca_Edame1",0.1f);
			enemy_hp -= 15f;
		}
		}
		if(Playermove.Ju_s==1){
			Playermove.magic1 = 1;
			Playermove.magic2 = 0;
			Playermove.magic3 = 0;
			sp.spp=0f;
			sp._sp=30f;
		}

		}
	

	void Ca_Edame1(){

		FollowCamera.offset.x=-0.05f;
		Invoke ("Ca_Edame2",0.1f);


	}

	void Ca_Edame2(){

		FollowCamera.offset.x=0f;
		Invoke ("Ca_Edame" , 0.1f);
	}

}
