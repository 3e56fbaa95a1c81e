/*
 * Names the selected magic from Playermove.magic1 to magic17, showing "Throw" in white when all of
 * them are 0. The branches run in order and each overwrites the text, so if several flags are 1
 * the highest-numbered one is shown. A flag holding any value other than 0 or 1 fails the all-zero
 * check and also matches no branch of its own, which leaves the earlier text in place.
 */
using UnityEngine;
using UnityEngine.UI;

public class e_zimagic : MonoBehaviour {

public Text scoreText;

void Start () {
	
}

void Update () {
		// Needs every flag to be exactly 0; if any flag is 1, this is skipped and a later branch
		// sets the label instead.
		if(
			Playermove.magic1 == 0 && Playermove.magic2 == 0 && Playermove.magic3 == 0 &&
		 	  Playermove.magic4 == 0 && Playermove.magic5 == 0 && Playermove.magic6 == 0 &&
		   	  Playermove.magic7 == 0 && Playermove.magic8 == 0 && Playermove.magic9 == 0 &&
		   	  Playermove.magic10 == 0 && Playermove.magic11 == 0 && Playermove.magic12 == 0 &&
		   	  Playermove.magic13 == 0 && Playermove.magic14 == 0 && Playermove.magic15 == 0 && 
		   	  Playermove.magic16 == 0 && Playermove.magic17 == 0
		   		 ){
			
			scoreText.text = "Throw";
			scoreText.color = Color.white;
			
		}
		if(Playermove.magic1 == 1){
			
			scoreText.text = "Horming";
			// Colours are written as 0–255 channel values divided by 255, because Color takes
			// floats from 0 to 1; for example, 174/255 gives about 0.68 green.
			scoreText.color = new Color(255f/255f,174f/255f,0f/255f,255f/255f);
			
		}
		if(Playermove.magic2 == 1){
			
			scoreText.text = "Fire";
			scoreText.color = Color.red;
			
		}
		
		if(Playermove.magic3 == 1){
			
			scoreText.text = "Heal";
			scoreText.color = Color.green;
			
		}
		if(Playermove.magic4 == 1){
			
			scoreText.text = "Warp shot";
			scoreText.color = Color.grey;
			
		}
		if(Playermove.magic5 == 1){
			
			scoreText.text = "Upper object";
			scoreText.color = Color.yellow;
			
		}
		if(Playermove.magic6 == 1){
			
			scoreText.text = "Upper reversal";
			scoreText.color = new Color(133f/255f,85f/255f,0f/255f,255f/255f);
			
		}
		if(Playermove.magic7 == 1){
			
			scoreText.text = "Right reversal";
			scoreText.color = new Color(148f/255f,210f/255f,88f/255f,255f/255f);
			
		}
		if(Playermove.magic8 == 1){
			
			scoreText.text = "Left reversal";
			scoreText.color = new Color(114f/255f,255f/255f,249f/255f,255f/255f);
			
		}
		if(Playermove.magic9 == 1){
			
			scoreText.text = "Forward reversal";
			scoreText.color = new Color(195f/255f,155f/255f,49f/255f,255f/255f);
			
		}
		if(Playermove.magic10 == 1){
			
			scoreText.text = "Back reversal";
			scoreText.color =new Color(197f/255f,218f/255f,210f/255f,255f/255f);
			
		}
		if(Playermove.magic11 == 1){
			
			scoreText.text = "Push";
			scoreText.color = new Color(125f/255f,0f/255f,255f/255f,255f/255f);
			
		}
		if(Playermove.magic12 == 1){
			
			scoreText.text = "Magnet";
			scoreText.color = new Color(0f/255f,199f/255f,218f/255f,255f/255f);
			
		}
		if(Playermove.magic13 == 1){
			
			scoreText.text = "Bomb";
			scoreText.color = new Color(0f/255f,97f/255f,231f/255f,255f/255f);
			
		}
		if(Playermove.magic14 == 1){
			
			scoreText.text = "Barrier";
			scoreText.color = Color.blue;
			
		}
		if(Playermove.magic15 == 1){
			
			scoreText.text = "Visible";
			scoreText.color = Color.magenta;
			
		}
		if(Playermove.magic16 == 1){
			
			scoreText.text = "Swim";
			scoreText.color = new Color(188f/255f,0f/255f,0f/255f,255f/255f);
			
		}
		if(Playermove.magic17 == 1){
			
			scoreText.text = "Fly";
			scoreText.color = new Color(255f/255f,221f/255f,171f/255f,255f/255f);
			
		}
		
}
}
