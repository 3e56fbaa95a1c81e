using UnityEngine;
using UnityEngine.UI;

public class hjb_tasikame : MonoBehaviour {
	public Image _Image1;
	public Image _Image2;
	public Image _Image3;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		RaycastHit hit;

		// The images show only while Default-layer ground lies within 0.5 units below.
		if (Physics.Raycast (transform.position, Vector3.down, out hit, 0.5f, 1<<0)) {
			_Image1.enabled=true;
			_Image2.enabled=true;
			_Image3.enabled=true;
		} else {
			_Image1.enabled=false;
			_Image2.enabled=false;
			_Image3.enabled=false;
		}

			
	}
}
