using UnityEngine;

public class magic2_fire : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // It moves 10 units per second along its own forward. Nothing here destroys it.
        transform.Translate(Vector3.forward * 10f * Time.deltaTime, Space.Self);





    }
}
