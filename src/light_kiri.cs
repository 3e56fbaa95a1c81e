using UnityEngine;
using UnityEngine.UI;

public class light_kiri : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// cha_joutai 0 gives magenta and 1 gives blue. Other values keep the last colour. A Light
		// is required on this object.
		if (Playermove.cha_joutai == 0) {
			gameObject.GetComponent<Light>().color=Color.magenta;
		}
		if (Playermove.cha_joutai == 1) {
			gameObject.GetComponent<Light>().color=Color.blue;
		}

	}
}
