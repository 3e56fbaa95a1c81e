/*
 * Uses the same timer cycle but tags the object "enemyattack", the tag Damage_p2 reacts to.
 * Touching the Player restarts the 0.8-second countdown and sends no message.
 */
using UnityEngine;

public class dame2 : MonoBehaviour
{

    public float at_time2;   //攻撃判定時間。


    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        at_time2 -= Time.deltaTime;

        if (at_time2 < 0)
        {
            tag = "enemyattack";
        }

        if (at_time2 > 0)
        {
            tag = "nonee";
        }

    }



    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            Debug.Log("OK");

            tag = "nonee";
            // The tag returns to "enemyattack" only after this countdown passes below zero.
            at_time2 = 0.8f;
        }
    }
}
