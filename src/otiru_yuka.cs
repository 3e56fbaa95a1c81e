/*
 * Platform that sinks while something stays on its trigger. Then 0.5 s later it moves back up by
 * one step, after another 0.5 s it falls at 10 units per second, and it is destroyed 4.5 s after
 * the fall starts.
 */
using UnityEngine;

public class otiru_yuka : MonoBehaviour
{
	public GameObject Platform;
	public int down;
	// Use this for initialization
	void Start () {
		down = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if(down == 1){
			Platform.transform.Translate(Vector3.down * Time.deltaTime*10, Space.World);
		}
	}

	void OnTriggerStay(Collider other){		
		Platform.transform.Translate(Vector3.down * Time.deltaTime*2, Space.World);
				// Each physics step of contact queues another otiru1 chain.
				Invoke ("otiru1", 0.5f);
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
