/*
 * Writes 0 to enemysearch.walk when an Enemy-tagged collider enters. Its other callbacks are
 * empty.
 */
using UnityEngine;

public class moto_enter : MonoBehaviour
{
	void Start()
	{

	}


	void OnCollisionEnter(Collision collision)
	{
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Enemy")
		{
			enemysearch.walk = 0;
		}
	}


	void OnTriggerExit(Collider col)
	{
	}


	void Update()
	{

	}
}
