/*
 * While the Player stays inside, writes 0.1 to Playermove.osu_action and pushes ob's
 * CharacterController forward at 3 units per second.
 */
using UnityEngine;

public class mae_osu : MonoBehaviour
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
        if (other.tag == "Player")
        {
	        Playermove.osu_action=0.1f;
			// In physics callbacks Time.deltaTime is the fixed step, so a 0.02 s step moves 0.06
			// units.
			ob.GetComponent<CharacterController>().Move(transform.forward * Time.deltaTime * 3);
		}
    }
}
