/*
 * Shows PlayerHPBar2.player_hp_2sou as " HP / value" in blue above 59, cyan from 20 to 59 and red
 * below 20.
 */
using UnityEngine;
using UnityEngine.UI;

public class e_zihyouji : MonoBehaviour {

	public Text scoreText;
	
	void Start () {
	
	}
	
	void Update () {


		if(PlayerHPBar2.player_hp_2sou>59){
			
			scoreText.text =" HP    / " + PlayerHPBar2.player_hp_2sou.ToString("0");
			scoreText.color = Color.blue;
			}
		if(PlayerHPBar2.player_hp_2sou>=20 && PlayerHPBar2.player_hp_2sou<=59){
			
			scoreText.text =" HP    / " + PlayerHPBar2.player_hp_2sou.ToString("0");
			scoreText.color = Color.cyan;
			}
		// At 0.5 or below no branch runs, so the previous text and colour remain.
		if(PlayerHPBar2.player_hp_2sou<20 && PlayerHPBar2.player_hp_2sou>0.5){
			
			scoreText.text =" HP    / " + PlayerHPBar2.player_hp_2sou.ToString("0");
			scoreText.color = Color.red;
			}



	}
}
