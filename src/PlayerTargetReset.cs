/*
 * While the Player stays inside this trigger, clears TargetTracker's targets and sets its
 * SwitchIndex to 1, zeros two Playermove flags, resets sp, and destroys obbr.
 */
using UnityEngine;

public class PlayerTargetReset : MonoBehaviour
{

    /// <summary>
    /// Separate from TargetTracker.SwitchIndex, which is the value the trigger resets.
    /// </summary>
    public static int SwitchIndex = 1;

    //ターゲットとりこみ用。
    public GameObject obbr;  //オブジェクト。






    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }



    void OnTriggerStay(Collider other)
    {

        if (other.tag == "Player")
        {


            TargetTracker.b_Target1 = null;
            TargetTracker.b_Target2 = null;
            TargetTracker.b_Target3 = null;
            TargetTracker.b_moto = null;

            b_suuji.motoiro = 1;

            TargetTracker.SwitchIndex = 1;


            Playermove.change_mg0 = 0;
            Playermove.magic1 = 0;


            sp.spp = 0;
            sp._sp = 30;



            Destroy(obbr); //装飾オブジェクトの破壊。


        }
    }
}
