/*
 * Destroys this object 0.1 s after E_Damage runs; when the static ball_ability flag is 1, it first
 * spawns hitEffect 2 units above the object and clears the flag.
 */
using UnityEngine;

public class ball_E_dame : MonoBehaviour
{
	public GameObject hitEffect;
	/// <summary>
	/// Static, so one flag is shared by every instance, and the first hit to see it consumes it.
	/// </summary>
	public static int ball_ability = 0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void E_Damage(){
		if(ball_ability == 1){
			ball_ability=0;
			GameObject effect = Instantiate(hitEffect, transform.position, transform.rotation) as GameObject;
			effect.transform.localPosition = transform.position + new Vector3(0f,2f,0f);
			Destroy(gameObject, 0.1f);
			
		}
		if(ball_ability == 0){
			Destroy(gameObject, 0.1f);
			
		}
	}
}
