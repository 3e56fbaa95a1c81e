/*
 * Component exposing an integer BlushColor that starts at 1; its Start, Paint and Update hold no
 * statements.
 */
using UnityEngine;


public class DynamicPaintObject : MonoBehaviour {
	public int BlushColor = 1;
	
	void Start () {
	}

	void Paint() {
	}

	void Update() {
	}
}
