using UnityEngine;

/// <summary>
/// The spirit (SP) meter: _sp is the meter (30 when full), spp drains it per second, sp_ball is 1
/// while a thrown ball is out.
/// </summary>
public class sp : MonoBehaviour {

	public static float spp;
	public static float _sp = 30;
	public static float sp_ball;

	void Update () {
		_sp -= spp * Time.deltaTime;
	}
}
