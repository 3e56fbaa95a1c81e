/*
 * Tracks a tougher enemy's health on a UI slider, tints its target marker, and applies player hits
 * received through E_Damage. frag1 gates E_Damage, and hits that arrive while it is false are
 * dropped. A normal hit subtracts attack_power plus attack_combo and raises the combo through
 * after, so each later hit grows by one. The camera shake and red flash are undone by Ca_Edame1
 * and Ca_Edame2.
 */
using UnityEngine;
using UnityEngine.UI;

public class Damage2 : MonoBehaviour
{
	public Slider _slider;
	public Image _Image;
	public float enemy_hp = 1000f;
	public bool frag1;
	public GameObject _child_damege;
	public int damage;
	public GameObject TargetObject;

	void Start ()
	{
		frag1 = true;
	}
	
	// Update is called once per frame 
	void Update ()
	{
		if (enemy_hp > _slider.maxValue) {
			enemy_hp = _slider.maxValue;
		}
		
		// スライダーの値をenemy_hp相当に変更
		_slider.value = enemy_hp;
		
		if (enemy_hp <= 0) {
			Destroy (gameObject, 1.5f);
			FollowCamera.lookTarget2 = FollowCamera.PlayerTransform;
		}

		// The marker turns yellow only while this enemy is the camera target and TargetIndex is 1.
		if (FollowCamera.lookTarget2 == this.gameObject.transform && FollowCamera.TargetIndex == 1) {
			_Image.color= Color.yellow;
		} else {
			_Image.color= Color.magenta;
		}
			
		}

	
	void E_Damage ()
	{
		if (frag1) {
		FollowCamera.lookTarget2 = this.gameObject.transform;
		AttackArea.Hitenabled = 0;
		if (Playermove.Ju_s == 0) {
			if (Playermove.hissatu_damage == 1) {
				// A special hit deals 20 plus the current combo, for example 23 at combo 3, and
				// leaves the combo unchanged.
				enemy_hp -= 20 + Playermove.attack_combo;
				FollowCamera.offset.x = 0.05f;
				
				Invoke ("Ca_Edame1", 0.1f);
			}
			if (Playermove.hissatu_damage == 0) {
				
				// With attack_power 10 and attack_combo 2, enemy_hp drops by 12 and damage records
				// 12; after then raises the combo to 3.
				enemy_hp -= Playermove.attack_power + Playermove.attack_combo;
				damage = Playermove.attack_power + Playermove.attack_combo;
				TargetObject.GetComponent<e_zienemydame>().time=1f;
				Playermove.atcombo_time = 10f;
				// after sets frag1 to true, but the next line clears it, so further hits are
				// dropped until Ca_Edame1 runs 0.1 s later.
				after();
				frag1 = false;
			}
			FollowCamera.offset.x = 0.05f;
			
			Invoke ("Ca_Edame1", 0.1f);
				_child_damege.gameObject.GetComponent<Renderer> ().material.color = Color.red;


		}
		if (Playermove.Ju_s == 1) {
			Playermove.magic2 = 1;
			Playermove.magic1 = 0;
			Playermove.magic3 = 0;
			sp.spp = 0f;
			sp._sp = 30f;
		}
		}
	}
	

	void Ca_Edame1 ()
	{
		
		FollowCamera.offset.x = -0.05f;
		frag1 = true;
		Invoke ("Ca_Edame2", 0.1f);
	}
	
	void Ca_Edame2 ()
	{
		_child_damege.gameObject.GetComponent<Renderer> ().material.color = Color.gray;
		FollowCamera.offset.x = 0f;
		Invoke ("Ca_Edame", 0.1f);
	}
	void after() {
		Playermove.attack_combo=Playermove.attack_combo+1;
		frag1 = true;
		afte2();
	}
	void afte2(){
		frag1 = true;
	}

}
