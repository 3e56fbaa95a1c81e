using UnityEngine;

public class oikakeru_h : MonoBehaviour {

	public static float oi=0;
	public Transform b_Target1;
	// Use this for initialization
	void Start () {
		Cursor.lockState = CursorLockMode.Confined;
		
		// oi counts down from 100 seconds: at first the enemy homes in, later it charges straight
		// ahead and finally sinks.
		oi = 100f;
		
		// プレイヤーがどこにいるか探す
		b_Target1 = GameObject.Find("Player").transform;

	}
	
	// Update is called once per frame
	void Update () {
		Cursor.visible = false;
		oi -= Time.deltaTime;
		
		
		// Above 10 it turns toward the target and moves at 4 units per second along its facing.
		if (oi > 10){
			transform.LookAt (b_Target1);
			
			transform.Translate (Vector3.forward* 4f* Time.deltaTime, Space.Self);
		}
		// Below 10 it stops turning and moves on at 15 units per second; exactly 10 matches neither
		// branch for that frame.
		if (oi <10){
			transform.Translate (Vector3.forward* 15f* Time.deltaTime, Space.Self);
		}
		if (oi <0){
			// Below 0 it also sinks at 0.5 units per second while still moving forward.
			transform.Translate (Vector3.down*0.5f* Time.deltaTime, Space.World);
		}

	}
}
