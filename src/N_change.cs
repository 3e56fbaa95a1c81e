/*
 * While the Player stays inside, Playermove.SN_zishaku is written as 2 on every physics step.
 */
using UnityEngine;

public class N_change : MonoBehaviour
{

    public N_change()
    {
    }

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
            Playermove.SN_zishaku = 2;
        }

    }
}
