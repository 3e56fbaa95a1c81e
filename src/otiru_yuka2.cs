/*
 * Once anything touches the trigger, DropDistance counts down from 5 at 5 per second. At 1 s it
 * passes 0 and the platform drops at 10 units per second. At 5 s it passes -20, and the platform
 * snaps back to ResetTarget and rearms.
 */
using UnityEngine;

public class otiru_yuka2 : MonoBehaviour
{
	public GameObject Platform;
	public GameObject ResetTarget;
	public int down;
	public float DropDistance = 5f;
	// Use this for initialization
	void Start () {
		down = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if(down == 1){
			DropDistance -= Time.deltaTime*5f;
		}
		// The reset runs before the fall check, so the platform does not move on the frame it
		// snaps back.
		if(DropDistance < -20f){
			DropDistance = 5f;
			down = 0;
			Platform.GetComponent<Transform>().position = ResetTarget.GetComponent<Transform>().position;
		}
		if( DropDistance < 0f){
			Platform.transform.Translate(Vector3.down * Time.deltaTime*10, Space.World);
		}
	}
	void OnTriggerStay(Collider other){		
		down = 1;
		
	}
	void otiru1(){
		Platform.transform.Translate(Vector3.up * Time.deltaTime*2, Space.World);
		Invoke ("otiru2", 0.5f);
	}
	void otiru2(){
		down = 1;
		Invoke ("otiru3", 3f);
		
	}
	void otiru3(){
		Destroy (Platform, 1.5f);
	}
}
