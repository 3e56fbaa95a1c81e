/*
 * Each frame shows Playermove.heal_2 after a fixed heal label, always in blue.
 */
using UnityEngine;
using UnityEngine.UI;

public class max_heal_zihyouji : MonoBehaviour
{
	public Text scoreText;


	void Start()
	{

	}

	void Update()
	{
		scoreText.text = "heal     /  " + Playermove.heal_2.ToString ("0"); //score.string 
		scoreText.color = Color.blue;

	}
}
