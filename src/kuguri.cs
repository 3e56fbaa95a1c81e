/*
 * Disables ob's BoxCollider while any collider stays inside. kuguri_up enables it again.
 */
using UnityEngine;

public class kuguri : MonoBehaviour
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
		
			ob.gameObject.GetComponent<BoxCollider>().enabled=false;
	}
}
