/*
 * Holds the shared music_c at 10 while anything stays in the trigger and drops it to 0 on exit.
 */
using UnityEngine;

public class musi_con2 : MonoBehaviour {
	public static float music_c=0;

	void Start () {
		
	}
	void Update () {
	}
	void OnTriggerStay(Collider other)
	{
		music_c = 10.0f;
	}


	void OnTriggerExit(Collider other){
		music_c = 0.0f;
	}
}
