using UnityEngine;

public class hassha1 : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // Translate works in local space by default, so this is the object's own up. The distance
        // is 0.05 per frame, not per second.
        transform.Translate(Vector3.up * 0.05f);
    }
}
