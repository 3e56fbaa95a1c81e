/*
 * A pickup thrown upward at start. Touching a Player-tagged collider passes its kind to that
 * object's CharacterStatus, removes the pickup and plays a sound.
 */
using UnityEngine;

public class DropItem : MonoBehaviour {

	public enum ItemKind{
		
		Attack,
		Heal,
		money,
		level,
	}
	
	public ItemKind kind;
	
	public AudioClip itemSeClip;
	
	void OnTriggerEnter(Collider other){
		if (other.tag == "Player") {
			var status = other.GetComponent<CharacterStatus> ();
			status.GetItem (kind);

			Destroy (gameObject);
			
			AudioSource.PlayClipAtPoint (itemSeClip, transform.position);

		}
	}

	// Use this for initialization
	void Start () {
		// A random spread of up to 2 is added to a speed of 8 upward.
		var velocity = Random.insideUnitSphere * 2.0f + Vector3.up * 8.0f;
		GetComponent<Rigidbody>().velocity = velocity;

}
	// Update is called once per frame
	void Update () {
			}
}
