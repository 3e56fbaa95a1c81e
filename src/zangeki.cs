/*
 * Each frame, switches this TrailRenderer on or off from the shared zangeki_s: 0 turns it off, 1
 * turns it on, and other values leave it as is.
 */
using UnityEngine;

public class zangeki : MonoBehaviour
{
	public static int zangeki_s = 0;
	void Start()
	{
		// Every instance writes 0 here, so each new one clears the shared flag.
		zangeki_s = 0;
	}

	void Update()
	{
		if (zangeki_s == 0)
		{
			GetComponent<TrailRenderer>().enabled = false;
		}
		if (zangeki_s == 1)
		{
			GetComponent<TrailRenderer>().enabled = true;
		}
	}
}
