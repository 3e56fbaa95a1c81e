/*
 * Writes 0 to Playermove.speed_yuka while a Player-tagged collider stays inside.
 */
using UnityEngine;

public class hayasastop : MonoBehaviour
{
	void Start()
	{

	}

	void Update()
	{

	}

	void OnTriggerStay(Collider other)
	{
		if (other.tag == "Player")
		{
			Playermove.speed_yuka = 0;
		}
	}
}
