/*
 * Shows Playermove.attack_combo as plus signs on the line under "power". The text is black for 0
 * and cyan for 1 to 10.
 */
using UnityEngine;
using UnityEngine.UI;

public class e_ziatcombo : MonoBehaviour {

	public Text scoreText;

	void Start () {
	
	}
	
	void Update () {
		// A value outside 0 to 10 matches no branch and leaves the previous text on screen.
		if(Playermove.attack_combo == 0){
			
			scoreText.text ="power\n";
			scoreText.color = Color.black;
			}

		if(Playermove.attack_combo == 1){
			
			scoreText.text ="power\n +";
			scoreText.color = Color.cyan;
			}


		if(Playermove.attack_combo == 2){
			
			scoreText.text ="power\n ++";
			scoreText.color = Color.cyan;
			}


		if(Playermove.attack_combo == 3){
			
			scoreText.text ="power\n +++";
			scoreText.color = Color.cyan;
			}


		// Each level adds one "+"; for example, combo 4 shows "power" with " ++++" on the next
		// line.
		if(Playermove.attack_combo == 4){
			
			scoreText.text ="power\n ++++";
			scoreText.color = Color.cyan;
			}


		if(Playermove.attack_combo == 5){
			
			scoreText.text ="power\n +++++";
			scoreText.color = Color.cyan;
			}


		if(Playermove.attack_combo == 6){
			
			scoreText.text ="power\n ++++++";
			scoreText.color = Color.cyan;
			}

		if(Playermove.attack_combo == 7){
			
			scoreText.text ="power\n +++++++";
			scoreText.color = Color.cyan;
			}

		if(Playermove.attack_combo == 8){
			
			scoreText.text ="power\n ++++++++";
			scoreText.color = Color.cyan;
			}


		if(Playermove.attack_combo == 9){
			
			scoreText.text ="power\n +++++++++";
			scoreText.color = Color.cyan;
			}



		if(Playermove.attack_combo == 10){
			
			scoreText.text ="power\n ++++++++++";
			scoreText.color = Color.cyan;
			}






	}
}
