/*
 * While any collider stays inside, tilts ob by 0.1 degrees per physics step about its local x
 * axis.
 */
using UnityEngine;

public class katamuki_l : MonoBehaviour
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
			
			ob.transform.Rotate(new Vector3(1, 0, 0), 0.1f, Space.Self);

	}
}
