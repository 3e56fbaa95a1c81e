/*
 * When the Player enters, sets four Playermove values. Half a second later, af clears three of
 * them and sets gravity back to 2.
 */
using UnityEngine;

public class hassha_dai : MonoBehaviour
{
	void Start()
	{

	}

	void Update()
	{

	}

	void OnTriggerEnter(Collider other)
	{

		if (other.tag == "Player")
		{
			Playermove.gravity = 1;
			Playermove.t_mae = 1;
			Playermove.g_saka = 1;
			Playermove.idoo = 1;
			// Each entry schedules its own af, so repeated entries inside 0.5 seconds queue
			// several calls.
			Invoke("af", 0.5f);
		}
	}

	void af()
	{
		Playermove.idoo = 0;
		Playermove.g_saka = 0;
		Playermove.t_mae = 0;
		Playermove.gravity = 2;
	}
}
