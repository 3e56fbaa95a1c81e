using UnityEngine;
using UnityEngine.UI;

public class sp_huku : MonoBehaviour
{
    public Slider p_sp_slider_huku;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // A Slider clamps its value to its own min and max, and this script sets neither.
        p_sp_slider_huku.value = sp._sp; 
    }
}
