/*
 * Keeps this object alive across scene loads from Awake onward.
 */
using UnityEngine;

public class Hozi : MonoBehaviour
{
    void Awake()
    {
        DontDestroyOnLoad(this);
    }
}
