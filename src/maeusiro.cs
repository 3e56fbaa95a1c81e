/*
 * Moves this object along its local forward axis. sayu falls 5 per second and wraps from -20 to
 * 20, giving 4 seconds back, then 4 seconds forward.
 */
using UnityEngine;

public class maeusiro : MonoBehaviour
{
	public float sayu;
	void Start()
	{

	}

	void Update()
	{
		sayu -= Time.deltaTime*5;
		if (sayu < -20)
		{
			sayu=20;
		}

		if (sayu < 0)
			transform.Translate (Vector3.forward * Time.deltaTime * 10);
		if (sayu > 0)
			transform.Translate (Vector3.forward * Time.deltaTime *-10);
	}
}
