using UnityEngine;

/// <summary>
/// Enemy search and chase: walk 1 walks to the "Player", 2 walks back to the start, 0 (home) and
/// 4 (attacking) stand still. It walks level at speed units per second.
/// </summary>
public class enemysearch : MonoBehaviour {

	public static int walk;
	public float speed = 4;

	private Vector3 startPosition;

	void Start () {
		startPosition = transform.position;
	}

	void Update () {
		if (walk == 1) {
			Vector3 playerPosition = GameObject.Find ("Player").transform.position;
			Vector3 target = new Vector3 (playerPosition.x, transform.position.y, playerPosition.z);
			transform.LookAt (target);
			transform.position = Vector3.MoveTowards (transform.position, target, speed * Time.deltaTime);
		}
		if (walk == 2) {
			Vector3 target = new Vector3 (startPosition.x, transform.position.y, startPosition.z);
			transform.LookAt (target);
			transform.position = Vector3.MoveTowards (transform.position, target, speed * Time.deltaTime);
		}
	}
}
