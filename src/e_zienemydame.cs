/*
 * Shows attack power plus combo in red while time counts down. Setting the public time to a
 * positive value shows the number for about that many seconds, then clears it.
 */
using UnityEngine;
using UnityEngine.UI;

public class e_zienemydame : MonoBehaviour {

	public Text scoreText;
	public float time;
	public int moto_and_combo;

	void Start () {
	
	}
	
	void Update () {
		time -= Time.deltaTime;
		moto_and_combo =  Playermove.attack_power + Playermove.attack_combo;
		if(time>=0){
			scoreText.text = moto_and_combo.ToString("0");
			scoreText.color = Color.red;
		}
		if(time<0){
			scoreText.text = string.Empty;
		}
		
	}
}
