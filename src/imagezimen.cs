using UnityEngine;
using UnityEngine.UI;
public class imagezimen : MonoBehaviour {
	public Image _image1;
	public Image _image2;
	public float kesi;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// kesi counts down each frame. A positive value hides both images, a negative value shows
		// them, and zero changes nothing.
		kesi -= Time.deltaTime;
		if(kesi<0){
			_image1.enabled=true;
			_image2.enabled=true;
		}
		if(kesi>0){
			_image1.enabled=false;
			_image2.enabled=false;
		}
	}
}
