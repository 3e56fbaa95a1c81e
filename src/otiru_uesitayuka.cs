using UnityEngine;

public class otiru_uesitayuka : MonoBehaviour
{
	public GameObject UpperPlatform;
	public GameObject LowerPlatform;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Moves the two platforms toward each other at one unit per second while any collider stays
	/// inside.
	/// </summary>
	void OnTriggerStay(Collider other){
		UpperPlatform.transform.Translate(Vector3.down * Time.deltaTime, Space.World);
		LowerPlatform.transform.Translate(Vector3.up * Time.deltaTime, Space.World);
	}
}
