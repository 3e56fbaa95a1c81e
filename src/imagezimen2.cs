using UnityEngine;
using UnityEngine.UI;

public class imagezimen2 : MonoBehaviour {
	public Image _image1;
	public Image _image2;
	public Image _image3;
	public float kesi;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Counts down each frame. A positive value hides all three images, a negative value shows
		// them, and exactly zero leaves them unchanged.
		kesi -= Time.deltaTime;
		if(kesi<0){
			_image1.enabled=true;
			_image2.enabled=true;
			_image3.enabled=true;
		}
		if(kesi>0){
			_image1.enabled=false;
			_image2.enabled=false;
			_image3.enabled=false;
		}
	}
}
