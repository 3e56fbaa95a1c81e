/*
 * Each frame shows exp.exp_p as a whole number: blue at zero or above, red below zero, yellow
 * while exp.exp_no_dame is positive.
 */
using UnityEngine;
using UnityEngine.UI;

public class exp_zihyouji : MonoBehaviour
{
	public Text scoreText;


	void Start()
	{

	}

	void Update()
	{

		if (exp.exp_p >= 0 && exp.exp_no_dame <= 0)
		{
			scoreText.text = "exp  " + exp.exp_p.ToString("0"); //score.string 
			scoreText.color = Color.blue;
		}

		if (exp.exp_p < 0 && exp.exp_no_dame <= 0)
		{
			scoreText.text = "exp  " + exp.exp_p.ToString("0"); //score.string 
			scoreText.color = Color.red;
		}
        else
        {
			
        }

		// Checked last, so yellow overrides the other two colours.
		if (exp.exp_no_dame > 0)
		{
			scoreText.text = "exp  " + exp.exp_p.ToString("0"); //score.string 
			scoreText.color = Color.yellow;
		}
	}
}
