/*
 * Shows the exp chain count in red while exp.exp_no_dame is positive; otherwise the text keeps its
 * last value.
 */
using UnityEngine;
using UnityEngine.UI;

public class chain_zihyouji : MonoBehaviour {

	public Text scoreText;
	
	void Start () {

	}

	void Update () {

		if(exp.exp_no_dame>0){

			scoreText.text ="exp chain "+exp.exp_chain.ToString("0");
			scoreText.color = Color.red;
			}

	}
}
