/*
 * Moves the Player to ob's position every physics step that any collider stays inside, whatever
 * its tag. An object named Player must exist.
 */
using UnityEngine;

public class ikuu : MonoBehaviour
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
		
				
				GameObject player = GameObject.Find("Player");
				player.GetComponent<Transform>().position = ob.GetComponent<Transform>().position;
			
		}
	}
