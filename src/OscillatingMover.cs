using UnityEngine;

public class OscillatingMover : MonoBehaviour
{
	public float Offset;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Offset drops at 5 per second and wraps from -20 to 20. This gives 4 s moving right, then
		// 4 s moving left, at 10 units per second.
		Offset -= Time.deltaTime*5f;
		if( Offset < -20f){
			Offset = 20f;
		}
		if( Offset < 0f){
			transform.Translate(Vector3.left * Time.deltaTime*10, Space.World);
		}
		if( Offset > 0f){
			transform.Translate(Vector3.left * Time.deltaTime*-10, Space.World);
		}

	}
}
