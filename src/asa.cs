using UnityEngine;


//昼。
public class asa : MonoBehaviour
{

    public static int asa_stay = 0;

    // Use this for initialization
    void Start()
    {

    }


    void OnTriggerEnter(Collider other)
    {
        if (asa_stay == 0)
        {
            Debug.Log("ab");
        }
    }


    //ゲームが始まったら。
    void OnTriggerStay(Collider other)
    {
        // Every frame something stays inside, this sets player_hp_jojo to 2. Switching to day also
        // clears yoru_stay, so only one of the two flags is 1.
        PlayerHPBar.player_hp_jojo = 2.0f;

        if (asa_stay == 0)
        {
            asa_stay = 1;
            yoru.yoru_stay = 0;
        }
    }



    // Update is called once per frame
    void Update()
    {

    }
}
