/*
 * When the Player enters, sets Playermove.gravity to 1 and g_saka and idoo to 1. After 0.5
 * seconds, af sets gravity to 2 and clears both flags.
 */
using UnityEngine;

public class Jump_dai : MonoBehaviour
{

    public Jump_dai()
    {
    }

    void Start()
    {
    }
    void Update()
    {
    }




    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
          

           Playermove.gravity = 1;
           Playermove.g_saka = 1;
           Playermove.idoo = 1;

            // Each entry within the delay queues another af call.
            Invoke("af", 0.5f);


        }

    }


    void af()
    {
        Playermove.idoo = 0;
        Playermove.g_saka = 0;
        Playermove.gravity = 2;
    }
}
