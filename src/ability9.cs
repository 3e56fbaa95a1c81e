/*
 * E_Damage reacts to a hit depending on Playermove.Ju_s. At 0 it shakes the camera by setting
 * FollowCamera.offset.x to 0.05, then Ca_Edame1 sets it to -0.05, then Ca_Edame2 sets it to 0,
 * each step 0.1 seconds apart. It tints _child_damege red only when hissatu_damage is 0, and
 * Ca_Edame2 grays it and destroys this object. At 1 it makes magic9 the only active magic flag and
 * resets sp.
 */
using UnityEngine;

public class ability9 : MonoBehaviour
{
    public GameObject _child_damege; //表示するオブジェクト。これを点滅させて被ダメージを表現する。 

    // Use this for initialization
    void Start()
    {
    }
    void Update()
    {

    }


    //どの為に作ったのかわからない
    void E_Damage()
    {
        if (Playermove.Ju_s == 0)
        {
            if (Playermove.hissatu_damage == 1)
            {
                FollowCamera.offset.x = 0.050f;
                Invoke("Ca_Edame1", 0.1f);
            }

            if (Playermove.hissatu_damage == 0)
            {
                FollowCamera.offset.x = 0.050f;
                Invoke("Ca_Edame1", 0.1f);
                this._child_damege.GetComponent<Renderer>().material.color = Color.red;
            }
        }

        if(Playermove.Ju_s==1)
        {
            Playermove.magic1 = 0;
            Playermove.magic2 = 0;
            Playermove.magic3 = 0;
            Playermove.magic4 = 0;
            Playermove.magic5 = 0;
            Playermove.magic6 = 0;
            Playermove.magic7 = 0;
            Playermove.magic8 = 0;
            // Only magic9 is 1, so the all-zero checks elsewhere see a magic as active.
            Playermove.magic9 = 1;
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
        FollowCamera.offset.x = -0.050f;
        Invoke("Ca_Edame2", 0.1f);
    }

    void Ca_Edame2()
    {
        this._child_damege.GetComponent<Renderer>().material.color = Color.gray;
        FollowCamera.offset.x = 0.0f;
        Destroy(gameObject);
        Invoke("Ca_Edame", 0.1f);
    }

}
