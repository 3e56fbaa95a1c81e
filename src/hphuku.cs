/*
 * Shows PlayerHPBar.player_hp on a slider and colors _Image from it: red below 30% of
 * PlayerHPBar2.p_slider2.maxValue (under 30 for a max of 100), otherwise cyan.
 */
using UnityEngine;
using UnityEngine.UI;

public class hphuku : MonoBehaviour
{
    public Slider p_slider_huku;
    public Image _Image;

    // Use this for initialization
    void Start()
    {
        // Read once in Start, so later changes to player_hp2 do not resize the slider.
        p_slider_huku.maxValue = PlayerHPBar.player_hp2;
    }

    // Update is called once per frame
    void Update()
    {

        p_slider_huku.value = PlayerHPBar.player_hp;



        if (PlayerHPBar.player_hp < PlayerHPBar2.p_slider2.maxValue * 0.3f)
        {
            _Image.color = Color.red;
        }
        else
        {
            _Image.color = Color.cyan;
        }

        // Checked last, so blue replaces red or cyan when hp is within 0.5 of player_hp_2sou.
        if (PlayerHPBar.player_hp >= PlayerHPBar2.player_hp_2sou - 0.5f)
        {
            _Image.color = Color.blue;
        }
    }
}
