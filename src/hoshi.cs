using UnityEngine;

public class hoshi : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Stars play whenever it is not day. Calling Play on a running system leaves it running.
        if (asa.asa_stay == 0)
        {
            this.GetComponent<ParticleSystem>().Play();
        }

        if (asa.asa_stay == 1)
        {
            this.GetComponent<ParticleSystem>().Stop();
        }
    }
}
