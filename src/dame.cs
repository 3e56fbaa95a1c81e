/*
 * Cycles this object's own tag on a timer: "nonee" while at_time2 is positive and "attacke" once
 * it falls below zero. A Player touching it while it is "attacke" gets SendMessage("P_Damage"),
 * and the tag switches back with a 0.8-second cooldown before the next hit.
 */
using UnityEngine;

public class dame : MonoBehaviour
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


        
        // At exactly 0 neither branch runs, so the tag stays as it was.
        if (at_time2 < 0)
        {
            tag = "attacke";
        }


        if (at_time2 > 0)
        {
            tag = "nonee";
        }
        

    }


    //敵が攻撃したら。
    void OnTriggerEnter(Collider other)
    {

        if (tag == "attacke")
        {


            if (other.tag == "Player")
            {
                 Debug.Log("OK");

                tag = "nonee";
                at_time2 = 0.8f;
                
                other.SendMessage("P_Damage");

            }
        }
    }
}
