using UnityEngine;

public class imagekesi_zimen : MonoBehaviour {
	public GameObject TargetObject;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		RaycastHit hit;

		// When airborne, keeps the target's images hidden until 0.1 s after landing.
		if (Physics.Raycast (transform.position, Vector3.down, out hit, 0.5f, 1<<0)) {

		} else {
			TargetObject.GetComponent<imagezimen>().kesi=0.1f;
		}
	}
}
