using UnityEngine;

/// <summary>
/// Hides the target's text while no ground lies below, and for 0.1 s after landing.
/// </summary>
public class kesi_zimen_hp_soto : MonoBehaviour {
	public GameObject TargetObject;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		RaycastHit hit;

		// Layer mask 1<<0 tests only the Default layer, within 0.5 units below.
		if (Physics.Raycast (transform.position, Vector3.down, out hit, 0.5f, 1<<0)) {

		} else {
			TargetObject.GetComponent<textzimen_hp_soto>().kesi=0.1f;
		}
	}
}
