/*
 * Counts the shared musi_con2.music_c down each frame, fading this AudioSource out while it is at
 * or below zero and in while it is above.
 */
using UnityEngine;

public class musi_con : MonoBehaviour {
	void Start () {
	
	}
	void Update () {
		musi_con2.music_c -= Time.deltaTime;
		
		if(musi_con2.music_c <= 0)
		{
			GetComponent<AudioSource >().volume-=Time.deltaTime;
		}
		if(musi_con2.music_c > 0)
		{
			GetComponent<AudioSource >().volume+=Time.deltaTime;
		}
	}
	void OnTriggerEnter(Collider other){
	}
	

	void OnTriggerExit(Collider other){
	}
}
