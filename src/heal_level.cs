/*
 * When E_Damage is called, spends exp.exp_level experience to raise both Playermove heal counts by
 * one. The cost then doubles, and further buys are locked for one second.
 */
using UnityEngine;

public class heal_level : MonoBehaviour
{
	public bool frag1;

	void Start()
	{
		frag1 = true;
	}

	void heal_level1()
	{
		GetComponent<Renderer>().material.color = Color.red;
		Playermove.heal_2 += 1;
		Playermove.heal_1 = Playermove.heal_2;
		Invoke("heal_level2", 1);
		exp.exp_p -= exp.exp_level;
		frag1 = true;
		exp.exp_level += exp.exp_level;
	}

	void heal_level2()
	{
		GetComponent<Renderer>().material.color = Color.blue;
		frag1 = true;
	}


	void Update()
	{
	}

	void E_Damage()
	{
		if (frag1 == true && exp.exp_p >= exp.exp_level)
		{
			heal_level1();
			// heal_level1 set frag1 back to true, so clearing it here is what holds the lock until
			// heal_level2. Example: exp_p 100 and exp_level 40 become 60 and 80.
			frag1 = false;
		}

	}

}
