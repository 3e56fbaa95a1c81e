/*
 * Moves the object with its CharacterController, always 10 units per second downward. For the
 * first second it also adds 12 up and 5 forward, giving a net rise of 2 units per second, and
 * after that it only falls.
 */
using UnityEngine;

public class bakudan : MonoBehaviour
{
    public float RemainingTime;
    CharacterController characterController;

    // Use this for initialization
    void Start()
    {
        characterController = GetComponent<CharacterController>();
        RemainingTime = 1.0f;
    }

    // Update is called once per frame
    void Update()
    {
        // The timer is never reset, so once it passes 0 only the downward move remains.
        RemainingTime -= Time.deltaTime;
        characterController.Move(transform.up * Time.deltaTime * (-10));


        if(RemainingTime>0)
        {
            characterController.Move(transform.up * Time.deltaTime * 12);
            characterController.Move(this.transform.forward * Time.deltaTime * 5);
        }

    }
}
