using UnityEngine;
using UnityEngine.UI;


public class Damage_time : MonoBehaviour {
	const float interval = 0.1f;
	float timer;       
	bool timeron;    
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(timeron){
			timer+=Time.deltaTime;
			// Once running, the timer stops after 0.1 s of scaled time and resets to zero.
			if(timer >= interval){
				timeron=false;
				timer=0f;
			}
		}
		
	}

	public void OnTriggerEnter (Collider col)
	{
		if(!timeron){
			Debug.Log("OK");
		}

	}
}
