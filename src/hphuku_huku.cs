using UnityEngine;
using UnityEngine.UI;

public class hphuku_huku : MonoBehaviour
{
    public Slider p_slider_huku2;

    // Use this for initialization
    void Start()
    {
        // The maximum is fixed at Start, and the value follows player_hp_2sou every frame.
        p_slider_huku2.maxValue = PlayerHPBar2.player_hp2_2sou;
    }

    // Update is called once per frame
    void Update()
    {
        p_slider_huku2.value = PlayerHPBar2.player_hp_2sou;
    }
}
