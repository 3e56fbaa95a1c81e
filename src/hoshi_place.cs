using UnityEngine;

public class hoshi_place : MonoBehaviour
{
    public Transform target;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Only the position follows the target each frame, not the rotation. The target must be
        // assigned.
        GetComponent<Transform>().position = target.position;
    }
}
