/*
 * Each frame shows Playermove.heal_1: blue when it equals heal_2, green between zero and heal_2,
 * red at zero or below.
 */
using UnityEngine;
using UnityEngine.UI;

public class heal_zihyouji : MonoBehaviour
{
	public Text scoreText;


	void Start()
	{

	}

	void Update()
	{
		if (Playermove.heal_1 == Playermove.heal_2)
		{
			scoreText.text = " " + Playermove.heal_1.ToString("0"); //score.string 
			scoreText.color = Color.blue;

		}

		if (Playermove.heal_1 > 0 && Playermove.heal_1 < Playermove.heal_2)
		{
			scoreText.text = " " + Playermove.heal_1.ToString("0"); //score.string 
			scoreText.color = Color.green;

		}

		// Checked last, so red wins when both counts are 0. A heal_1 above heal_2 matches no
		// branch and keeps the previous text.
		if (Playermove.heal_1 <= 0)
		{
			scoreText.text = " " + Playermove.heal_1.ToString("0"); //score.string 
			scoreText.color = Color.red;

		}
	}
}
