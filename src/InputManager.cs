using UnityEngine;

/// <summary>
/// Reads the swipe: how far the pointer moved since the previous frame while mouse button 0 is
/// held, zero otherwise.
/// </summary>
public class InputManager : MonoBehaviour {

	private Vector3 lastPosition;
	private Vector2 deltaPosition;

	void Start () {
		lastPosition = Input.mousePosition;
	}

	void Update () {
		Vector3 position = Input.mousePosition;
		if (Input.GetMouseButton (0)) {
			deltaPosition = new Vector2 (position.x - lastPosition.x, position.y - lastPosition.y);
		} else {
			deltaPosition = Vector2.zero;
		}
		lastPosition = position;
	}

	public Vector2 GetDeltaPosition () {
		return deltaPosition;
	}
}
