/*
 * Keeps the playerHP2 slider showing player_hp_2sou. Start sets it to full player_hp2_2sou (60) or
 * to half (30) by PlayerHPBar.hpd, and Update clamps it to the slider max. PlayerHPBar uses this
 * value as its own hp cap.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerHPBar2 : MonoBehaviour
{
	public static Slider p_slider2;
	public static float player_hp_2sou = 60;
	public static float player_hp2_2sou = 60;

    // Use this for initialization
    void Start()
    {
        p_slider2 = GameObject.Find("playerHP2").GetComponent<Slider>();

        if (PlayerHPBar.hpd == 0)
		{

			player_hp_2sou = player_hp2_2sou;

			PlayerHPBar.hpd = 0;

		}

		if (PlayerHPBar.hpd == 1)
		{

			player_hp_2sou = player_hp2_2sou * 0.5f;

		}

		p_slider2.maxValue = player_hp2_2sou;



    }

    // Update is called once per frame
    void Update()
    {

		if(player_hp_2sou > p_slider2.maxValue)
		{

			player_hp_2sou = p_slider2.maxValue;

		}

        p_slider2.value = player_hp_2sou;

    }

   

}
