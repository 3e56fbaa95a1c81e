/*
 * Adds 40 to exp.exp_p each time any collider enters, whatever its tag.
 */
using UnityEngine;

public class testexp : MonoBehaviour
{
	void Start()
	{

	}

	void Update()
	{

	}

	void OnTriggerEnter(Collider other)
	{
			exp.exp_p += 40;
	}
}
