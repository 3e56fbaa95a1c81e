/*
 * Mirror of texthitotujb_tasikame1. It casts 0.5 units down against the Default layer, stores 1 or
 * 0 in arinasi, and shows _text1 only when its result matches the partner's. For example, both 1
 * or both 0 show the text, and 1 against 0 hides it.
 */
using UnityEngine;
using UnityEngine.UI;

public class texthitotujb_tasikame2 : MonoBehaviour {
	public Text _text1;
	public int arinasi;
	public GameObject TargetObject;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		RaycastHit hit;
		
		if (Physics.Raycast (transform.position, Vector3.down, out hit, 0.5f, 1<<0)) {
			if(TargetObject.GetComponent<texthitotujb_tasikame1>().arinasi==0){
				_text1.enabled=false;
			}
			if(TargetObject.GetComponent<texthitotujb_tasikame1>().arinasi==1){
				_text1.enabled=true;
			}
			arinasi=1;
		} else {
			if(TargetObject.GetComponent<texthitotujb_tasikame1>().arinasi==0){
				_text1.enabled=true;
			}
			if(TargetObject.GetComponent<texthitotujb_tasikame1>().arinasi==1){
				_text1.enabled=false;
			}
			arinasi=0;
		}
	}
}
