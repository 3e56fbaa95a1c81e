using UnityEngine;

public class imagekesi_zimen2 : MonoBehaviour {
	public GameObject TargetObject;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		RaycastHit hit;

		// With no Default-layer ground within 0.5 units, keeps the target's three images hidden
		// for 0.1 s.
		if (Physics.Raycast (transform.position, Vector3.down, out hit, 0.5f, 1<<0)) {

		} else {
			TargetObject.GetComponent<imagezimen2>().kesi=0.1f;
		}
	}
}
