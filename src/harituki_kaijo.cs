/*
 * Writes 2 to Playermove.gravity every physics step a Player-tagged collider stays inside.
 */
using UnityEngine;

public class harituki_kaijo : MonoBehaviour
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
			Playermove.gravity = 2;
		}
	}
}
