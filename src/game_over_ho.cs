/*
 * When an object tagged Player stays in the trigger, enables the camera on ob, plays the miss
 * sound once, and loads game_over_h 1.5 seconds later.
 */
using UnityEngine;

public class game_over_ho : MonoBehaviour {
	public GameObject ob;

	public AudioClip missSeClip;

	private AudioSource missSeAudio;

	/// <summary>
	/// Guards the sound so it starts only on the first stay call.
	/// </summary>
	private bool odoroki=true;
	void Start () {
		Cursor.visible = false;
		missSeAudio = gameObject.AddComponent<AudioSource>();
		
		missSeAudio.clip = missSeClip;
		missSeAudio.loop = false;

		odoroki = true;
	}
	void Update () {
	
	}
	void OnTriggerStay(Collider other)
	{
		if (other.tag == "Player") {
			ob.GetComponent<Camera> ().enabled = true;
			// SEを再生
			if (odoroki) {
				missSeAudio.Play();
				odoroki = false;
			}
			// This is scheduled again on every stay call, so several loads can be queued while the
			// player remains inside.
			Invoke("af_ge",1.5f);
		}
	}


	void af_ge(){
		Application.LoadLevel("game_over_h");
	}


}
