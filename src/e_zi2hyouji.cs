/*
 * Shows PlayerHPBar.player_hp each frame in blue above 59.5, cyan from 20 to 59.5 and red below
 * 20.
 */
using UnityEngine;
using UnityEngine.UI;

public class e_zi2hyouji : MonoBehaviour {

public Text scoreText;

void Start () {

}

void Update () {
	if(PlayerHPBar.player_hp>59.5){
		
		scoreText.text =string.Empty + PlayerHPBar.player_hp.ToString("0")+"     ";
		scoreText.color = Color.blue;
		}
	// On bools, & evaluates both sides but gives the same result as &&.
	if(PlayerHPBar.player_hp>=20 & PlayerHPBar.player_hp<=59.5){
		
		scoreText.text =string.Empty + PlayerHPBar.player_hp.ToString("0")+"     ";
		scoreText.color = Color.cyan;
		}
	// At 0.5 or below no branch runs, so the previous text and colour stay.
	if(PlayerHPBar.player_hp<20 && PlayerHPBar.player_hp>0.5){
		
		scoreText.text =string.Empty + PlayerHPBar.player_hp.ToString("0")+"     ";
		scoreText.color = Color.red;
		}
}
	
}
