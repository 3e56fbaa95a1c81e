/*
 * Responds to E_Damage according to Playermove.Ju_s. At 0 it jolts FollowCamera.offset.x through a
 * short Invoke chain and then destroys this object. At 1 it makes magic1 the only set flag of the
 * seventeen Playermove.magic flags and resets the sp values.
 */
using UnityEngine;

public class ability1 : MonoBehaviour
{
	public GameObject _child_damege;

    // Use this for initialization
    void Start()
    {



    }

    // Update is called once per frame
    void Update()
    {

        


    }

	void E_Damage()
	{

		if(Playermove.Ju_s == 0)
		{
			// hissatu_damage 1 and 0 start the same shake, and 0 also tints the child red. Any
			// other value does nothing here.
			if (Playermove.hissatu_damage == 1) {

				FollowCamera.offset.x = 0.05f;

				Invoke ("Ca_Edame1", 0.1f);

			}

			if (Playermove.hissatu_damage == 0) {

				FollowCamera.offset.x = 0.05f;

				Invoke ("Ca_Edame1", 0.1f);

				this._child_damege.GetComponent<Renderer> ().material.color = Color.red;

			}

		}


		// This branch neither shakes the camera nor destroys the object.
		if (Playermove.Ju_s == 1) {

			Playermove.magic1 = 1;
			Playermove.magic2 = 0;
			Playermove.magic3 = 0;
			Playermove.magic4 = 0;
			Playermove.magic5 = 0;
			Playermove.magic6 = 0;
			Playermove.magic7 = 0;
			Playermove.magic8 = 0;
            Playermove.magic9 = 0;
			Playermove.magic10 = 0;
			Playermove.magic11 = 0;
			Playermove.magic12 = 0;
			Playermove.magic13 = 0;
			Playermove.magic14 = 0;
			Playermove.magic15 = 0;
			Playermove.magic16 = 0;
			Playermove.magic17 = 0;

			sp.spp = 0;

			sp._sp = 30;
		}

		}

	void Ca_Edame1()
	{

		FollowCamera.offset.x = -0.05f;

		Invoke ("Ca_Edame2", 0.1f);

	}

	/// <summary>
	/// Runs 0.2 s after E_Damage, once the offset has been 0.05 and then -0.05. It zeroes the
	/// offset, greys the child and destroys the object.
	/// </summary>
	void Ca_Edame2()
	{

		this._child_damege.GetComponent<Renderer>().material.color = Color.gray;

        FollowCamera.offset.x = 0;

        Destroy (gameObject);

		Invoke ("Ca_Edame", 0.1f);

	}



	}
