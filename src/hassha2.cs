/*
 * Flies forward along its own axis at 10 units per second. It destroys itself when
 * Playermove.mg_destroy is 2, when every magic flag is 0, or when sp._sp is 0 or below; the last
 * case also sets mg_destroy to 0.
 */
using UnityEngine;

public class hassha2 : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        transform.Translate(Vector3.forward * 10f * Time.deltaTime, Space.Self);


        if (Playermove.mg_destroy == 2)
        {
            // Because mg_destroy becomes 1 here, only the first instance whose Update sees 2 is
            // removed by this branch.
            Playermove.mg_destroy = 1;
            Destroy(this.gameObject);
        }



        if (Playermove.magic1 == 0 && Playermove.magic2 == 0 && Playermove.magic3 == 0 &&
            Playermove.magic4 == 0 && Playermove.magic5 == 0 && Playermove.magic6 == 0 &&
            Playermove.magic7 == 0 && Playermove.magic8 == 0 && Playermove.magic9 == 0 &&
            Playermove.magic10 == 0 && Playermove.magic11 == 0 && Playermove.magic12 == 0 &&
            Playermove.magic13 == 0 && Playermove.magic14 == 0 && Playermove.magic15 == 0 &&
            Playermove.magic16 == 0 && Playermove.magic17 == 0)
        {
            Destroy(this.gameObject);
        }



        if (sp._sp <= 0)
        {
            Playermove.mg_destroy = 0;
            Destroy(this.gameObject);
        }


    }
}
