/*
 * Shows player_hp on the slider named playerHP, changing it each frame by player_hp_jojo unless
 * player_hp_stop is nonzero, capping it at PlayerHPBar2.player_hp_2sou and coloring _Image by
 * level. Start halves hp when hpd is 1, and hpdead clears hpd 0.3 s later.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerHPBar : MonoBehaviour
{
	public static Slider p_slider;
	public static float player_hp = 60;
	public static float player_hp2 = 60;
	public static float player_hp_jojo;
	public static float player_hp_stop;
	public static float phpm = 1;

	public Image _Image;

	public static int hpd;


    // Use this for initialization
    void Start()
    {
		player_hp_stop = 0;

		p_slider = GameObject.Find("playerHP").GetComponent<Slider>();

		if (hpd == 0)
		{

			Invoke("hpdead", 0.3f);

		}

        if (hpd == 1)
        { 
		
		// With the default player_hp2 of 60 this starts hp at 30.
		player_hp = player_hp2 * 0.5f;

		Invoke("hpdead", 0.3f);

		}

		p_slider.maxValue = player_hp2;


    }

	void hpdead()
	{

		hpd = 0;
    
	}

    // Update is called once per frame
    void Update()
    {

		if (phpm == 0) 
		{

			p_slider.maxValue = player_hp;

		}
    
		if (phpm == 1) 
		{



		}

        if (player_hp_jojo == 0 && player_hp_stop == 0)
        {

            // The change is per frame, not per second: at 60 fps this adds 0.6 hp a second. At a
            // jojo value other than 0 or 2, hp does not change.
            player_hp += 0.01f;
        }


		if (player_hp_jojo == 1)        
        {

            

		}

		if (player_hp_jojo == 2 && player_hp_stop == 0)
		{
			
			player_hp -= 0.007f;

		}

		if(player_hp > PlayerHPBar2.player_hp_2sou)
		{
			
			player_hp = PlayerHPBar2.player_hp_2sou;

		}

		p_slider.value = player_hp;

		// Red below 30% of the second bar's max, which is 18 of 60. The blue check comes after it
		// and wins within 0.5 of the cap, which is 59.5 or more for a cap of 60.
		if (player_hp < PlayerHPBar2.p_slider2.maxValue * 0.3f) {

			this._Image.color = Color.red;
				
		}
			
		else {

			this._Image.color = Color.cyan;

		}

		if (player_hp >= PlayerHPBar2.player_hp_2sou - 0.5f )
		{

			this._Image.color = Color.blue;

		}
		
    }



}
