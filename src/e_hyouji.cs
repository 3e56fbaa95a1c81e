/*
 * Shows exp level and points each frame, rounded to whole numbers by the "0" format.
 */
using UnityEngine;
using UnityEngine.UI;

public class e_hyouji : MonoBehaviour {

public Text scoreText;

void Start () {


}

void Update () {
	scoreText.text = exp.exp_level.ToString("0")+"/exp: "+exp.exp_p.ToString("0");
}
}
