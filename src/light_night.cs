using UnityEngine;

public class light_night : MonoBehaviour
{
    //昼と夜でライトの明るさを変更。

    public Light light_yoru;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // yoru_stay 1 turns the light color black and 0 turns it white. Any other value leaves the
        // color unchanged.
        if (yoru.yoru_stay == 0)
        {
            light_yoru.color = Color.white;
        }
        if (yoru.yoru_stay == 1)
        {
            light_yoru.color = Color.black;
        }
    }
}
