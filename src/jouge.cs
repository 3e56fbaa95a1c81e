/*
 * Moves this object along its local up axis. sayu falls 5 per second and wraps from -20 to 20,
 * giving 4 seconds down, then 4 seconds up.
 */
using UnityEngine;

public class jouge : MonoBehaviour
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
			transform.Translate (Vector3.up * Time.deltaTime * 10);
		if (sayu > 0)
			transform.Translate (Vector3.up * Time.deltaTime *-10);
	}
}
