/*
 * Damages the player when a trigger tagged "enemyattack" enters. It cuts PlayerHPBar.player_hp by
 * 25, turns on the red tint and the Damage animation, slows Playermove, and spawns a hit effect;
 * Da undoes the visuals 0.5 seconds later. Update sets the collider from kaihi_time every frame,
 * so while kaihi_time is 0 or 1 that value replaces what StartKaihiHit or EndKaihiHit set.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class Damage_p2 : MonoBehaviour
{
    public GameObject _child1; //表示するオブジェクト。これを点滅させて被ダメージを表現する。 
    public GameObject _child2; //表示するオブジェクト。これを点滅させて被ダメージを表現する。 
    public static int kaihi_time = 1;

    public GameObject hitEffect;


    // Use this for initialization
    void Start()
    {
    }
    void Update()
    {
        if(kaihi_time==1)
        {
            GetComponent<Collider>().enabled = true;
        }
        if(kaihi_time==0)
        {
            GetComponent<Collider>().enabled = false;
        }
    }



    void StartKaihiHit()
    {
        GetComponent<Collider>().enabled = false;
    }
    void EndKaihiHit()
    {
        GetComponent<Collider>().enabled = true;
    }



    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "enemyattack")
        {


            // player_hp2 is set to 100 on every hit, before the damage is subtracted.
            PlayerHPBar.player_hp2 = 100;
            PlayerHPBar.player_hp -= 25; //敵の攻撃損ダメージ。


            _child2.GetComponent<Animator>().SetBool("Damage", true);
            this._child1.GetComponent<Renderer>().material.color = Color.red;
            
            // These four stay at 0.5 after the hit, because Da only resets idoo.
            Playermove.i_ds = 0.5f;
            Playermove.Attack_s = 0.5f;
            Playermove.Kaihi_s = 0.5f;
            Playermove.s_s = 0.5f;
            
            Playermove.idoo = 1;

            GameObject effect = Instantiate(hitEffect, transform.position, Quaternion.identity) as GameObject;
            effect.transform.localPosition = transform.position + new Vector3(0f, 0.5f, 0f);
            Destroy(effect, 0.5f);




            // Invoked by name as a string, so renaming Da stops the reset without a compile error.
            Invoke("Da", 0.5f);
        }
    }





    void Da()
    {
        _child2.GetComponent<Animator>().SetBool("Damage", false);
        this._child1.GetComponent<Renderer>().material.color = Color.gray;

        Playermove.idoo = 0;
    }
    

}
