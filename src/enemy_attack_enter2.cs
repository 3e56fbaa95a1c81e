/*
 * While a Player-tagged collider stays inside, sets the Animator's attack1 flag and writes 4 to
 * enemysearch.walk.
 */
using UnityEngine;

public class enemy_attack_enter2 : MonoBehaviour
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
			GetComponent<Animator>().SetBool("attack1", true);
			enemysearch.walk = 4;
		}
	}


	/// <summary>
	/// Runs for any collider that leaves, whatever its tag.
	/// </summary>
	void OnTriggerExit(Collider col)
	{
		GetComponent<Animator>().SetBool("attack1", false);
	}


	void Update()
	{

	}
}
