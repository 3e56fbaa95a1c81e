/*
 * Shows this mesh when Playermove.toumei_arawareru is 1 and hides it at 0. Any other value leaves
 * the renderer as it was.
 */
using UnityEngine;

public class mierumono : MonoBehaviour
{
	void Start()
	{

	}

	void Update()
	{
		if (Playermove.toumei_arawareru == 0)
		{
			gameObject.GetComponent<MeshRenderer>().enabled= false;
		}
		if (Playermove.toumei_arawareru == 1)
		{
			gameObject.GetComponent<MeshRenderer>().enabled = true;
		}
	}
}
