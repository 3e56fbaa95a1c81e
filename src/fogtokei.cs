using UnityEngine;

public class fogtokei : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Fog follows yoru_stay: 0 gives white, 1 gives black, and any other value leaves it as
        // is.
        if (yoru.yoru_stay == 0)
        {
            RenderSettings.fogColor = Color.white;
        }
        if (yoru.yoru_stay == 1)
        {
            RenderSettings.fogColor = Color.black;
        }
    }
}
