/*
 * Writes 1 to enemysearch.walk while a Player-tagged collider stays inside, and 2 when any
 * collider leaves, whatever its tag.
 */
using UnityEngine;

public class enemy_enter : MonoBehaviour
{
	void Start()
	{

	}


	void OnCollisionEnter(Collision collision)
	{
	}
	void OnTriggerEnter(Collider other)
	{
	}

	void OnTriggerStay(Collider other)
	{
		if (other.tag == "Player")
		{
			enemysearch.walk = 1;
		}
	}


	void OnTriggerExit(Collider col)
	{
		enemysearch.walk = 2;
	}


	void Update()
	{

	}
}
