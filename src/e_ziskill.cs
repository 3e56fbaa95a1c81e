/*
 * Shows the skill level Playermove.hissatu after "Skill": 0 shows an x in black, 1 shows a blank
 * in white, and 2 to 7 show one to six dashes. For levels 2 to 7, the matching hissatu_skN flag
 * picks the colour: 0 gives that level's own colour and 1 gives white.
 */
using UnityEngine;
using UnityEngine.UI;

public class e_ziskill : MonoBehaviour {

	public Text scoreText;

	void Start () {
	
	}
	
	void Update () {
	
		// A level outside 0 to 7, or a skN flag other than 0 or 1, matches no branch and keeps the
		// last text.
		if(Playermove.hissatu == 0){
			
			scoreText.text = "Skill  x";
			scoreText.color = Color.black;
			}
	
		if(Playermove.hissatu == 1){
			
			scoreText.text = "Skill   ";
			scoreText.color = Color.white;
			}

		
		if(Playermove.hissatu == 2 && Playermove.hissatu_sk2 == 0){
			
			scoreText.text = "Skill  -";
			scoreText.color = Color.blue;
		}
		if(Playermove.hissatu == 2 && Playermove.hissatu_sk2 == 1){
			
			scoreText.text = "Skill  -";
			scoreText.color = Color.white;
		}
		
		
		// Example: hissatu 3 with hissatu_sk3 at 0 shows "Skill  --" in cyan; with hissatu_sk3 at
		// 1, the same text turns white.
		if(Playermove.hissatu == 3 && Playermove.hissatu_sk3 == 0){
			
			scoreText.text = "Skill  --";
			scoreText.color = Color.cyan;
		}
		if(Playermove.hissatu == 3 && Playermove.hissatu_sk3 == 1){
			
			scoreText.text = "Skill  --";
			scoreText.color = Color.white;
		}
		
		
		if(Playermove.hissatu == 4 && Playermove.hissatu_sk4 == 0){
			
			scoreText.text = "Skill  ---";
			scoreText.color = Color.green;
		}
		if(Playermove.hissatu == 4 && Playermove.hissatu_sk4 == 1){
			
			scoreText.text = "Skill  ---";
			scoreText.color = Color.white;
		}
		
		if(Playermove.hissatu == 5 && Playermove.hissatu_sk5 == 0){
			
			scoreText.text = "Skill  ----";
			scoreText.color = Color.yellow;
		}
		if(Playermove.hissatu == 5 && Playermove.hissatu_sk5 == 1){
			
			scoreText.text = "Skill  ----";
			scoreText.color = Color.white;
		}
		
		if(Playermove.hissatu == 6 && Playermove.hissatu_sk6 == 0){
			
			scoreText.text = "Skill  -----";
			scoreText.color = Color.magenta;
		}
		if(Playermove.hissatu == 6 && Playermove.hissatu_sk6 == 1){
			
			scoreText.text = "Skill  -----";
			scoreText.color = Color.white;
		}
		
		
		if(Playermove.hissatu == 7 && Playermove.hissatu_sk7 == 0){
			
			scoreText.text = "Skill  ------";
			scoreText.color = Color.red;
		}
		if(Playermove.hissatu == 7 && Playermove.hissatu_sk7 == 1){
			
			scoreText.text = "Skill  ------";
			scoreText.color = Color.white;
		}
		

}
}
