/*
 * Resets the shared music_c0 to 0 on start and raises it every frame. The volume drops only while
 * music_c0 is negative.
 */
using UnityEngine;

public class musi_con0 : MonoBehaviour {
	public static float music_c0=0;
	void Start () {
		music_c0 = 0;
	}
	void Update () {
		music_c0 += Time.deltaTime;
		if(music_c0 < 0)
		{
			GetComponent<AudioSource >().volume-=Time.deltaTime;
		}
		if(music_c0 >= 0)
		{
		}
	}
	void OnTriggerEnter(Collider other){
	}

	void OnTriggerExit(Collider other){
	}
}
