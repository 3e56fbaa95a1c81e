/*
 * Enables ob's BoxCollider while any collider stays inside, undoing kuguri.
 */
using UnityEngine;

public class kuguri_up : MonoBehaviour
{
	public GameObject ob;

	void Start()
	{

	}

	void Update()
	{

	}

	void OnTriggerStay(Collider other)
	{
			
			ob.gameObject.GetComponent<BoxCollider>().enabled=true;

	}
}
