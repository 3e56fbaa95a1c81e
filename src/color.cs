using UnityEngine;

public class color : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
         // Reading renderer.material gives this renderer its own material instance. The color is
         // reapplied every frame.
         GetComponent<Renderer>().material.color = new Color(1f, 1f, 0.5f, 1f); 
    }
}
