/*
 * Moves this object upward in world space at 0.1 units per second, independent of frame rate.
 */
using UnityEngine;

public class agaru : MonoBehaviour {
	public static float oi=0;
	public Transform b_Target1;

	void Start () {

	}
	void Update () {
		
		transform.Translate (Vector3.up* 0.1f * Time.deltaTime, Space.World);
		
	}
}
