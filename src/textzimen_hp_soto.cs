using UnityEngine;
using UnityEngine.UI;

public class textzimen_hp_soto : MonoBehaviour {
	public Text _text1;
	public float kesi;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// kesi counts down each frame. A positive value hides the text and a negative value shows
		// it; exactly zero leaves it as it is.
		kesi -= Time.deltaTime;
		if(kesi<0){
			_text1.enabled=true;
		}
		if(kesi>0){
			_text1.enabled=false;
		}
	}
}
