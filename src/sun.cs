/*
 * Turns this object about the world x axis each frame and records the rotation quaternion's x, y
 * and z. Because sun_select_x is static, the next instance's Start applies the angle saved by the
 * last one.
 */
using UnityEngine;

public class sun : MonoBehaviour
{
    //太陽が昇ったり沈んだりするように。
    
    public static float sun_select_x; //太陽の位置。
    public float sun_select_y; //太陽の位置。
    public float sun_select_z; //太陽の位置。


    public static int sun_hayakunaru;
    public static int sun_kiri; //太陽が沈むのかの確認。


    public float s_select_x;
    public float clock_x;     // x座標。

    // Use this for initialization
    void Start()
    {

        // For a rotation about x alone the quaternion's x is sin(θ/2), so 2·Asin(x) in degrees
        // recovers θ; x = 0.5 gives about 60°.
        this.transform.Rotate(new Vector3(1, 0, 0), Mathf.Asin(sun_select_x) * (2 * Mathf.Rad2Deg), Space.World);
    }

    // Update is called once per frame
    void Update()
    {

        if (sun_hayakunaru == 0)
        {
            // Per frame and not time-scaled: at 60 fps this is 0.6° per second, while the fast
            // branch gives 30°.
            this.transform.Rotate(new Vector3(1, 0, 0), 0.01f, Space.World);
            sun_kiri = 0;
        }

        if (sun_hayakunaru == 1)
        {
            this.transform.Rotate(new Vector3(1, 0, 0), 0.5f, Space.World);
            sun_kiri = 1;
        }


        sun_select_x = GetComponent<Transform>().rotation.x;

        if (asa.asa_stay == 1)
        {
            // Asin(x) is negative exactly when x is, so the stored value is kept non-negative by
            // day and non-positive by night.
            if (Mathf.Asin(sun_select_x) * (2 * Mathf.Rad2Deg) < 0)
            {
                sun_select_x = -1 * sun_select_x;
            }

        }


        if (yoru.yoru_stay == 1)
        {
            if (sun_select_x > 0)
            {
                sun_select_x = -1 * sun_select_x;
            }

        }



        sun_select_y = GetComponent<Transform>().rotation.y;
        sun_select_z = GetComponent<Transform>().rotation.z;
    }
}
