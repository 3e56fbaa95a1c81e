/*
 * Mirror of textjb_tasikame1. The texts are enabled when both objects detect ground below and
 * disabled when neither does; when only one detects ground, the last state holds.
 */
using UnityEngine;
using UnityEngine.UI;

public class textjb_tasikame2 : MonoBehaviour {
	public Text _text1;
	public Text _text2;
	public int arinasi;
	public GameObject TargetObject;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		RaycastHit hit;
		
		if (Physics.Raycast (transform.position, Vector3.down, out hit, 0.5f, 1<<0)) {
			if(TargetObject.GetComponent<textjb_tasikame1>().arinasi==1){
				_text1.enabled=true;
				_text2.enabled=true;
			}
			arinasi=1;
		} else {
			if(TargetObject.GetComponent<textjb_tasikame1>().arinasi==0){
				_text1.enabled=false;
				_text2.enabled=false;
			}
			arinasi=0;
		}
		
	}
}
