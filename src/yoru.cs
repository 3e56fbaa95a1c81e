using UnityEngine;

//夜。
public class yoru : MonoBehaviour
{
    public static int yoru_stay = 0;

    // Use this for initialization
    void Start()
    {

    }


    void OnTriggerEnter(Collider other)
    {
        if (yoru_stay == 0)
        {
            Debug.Log("a");
        }
    }


    //ゲームが始まったら。
    void OnTriggerStay(Collider other)
    {
        // Every frame something stays inside, this sets player_hp_jojo to 0. Switching to night
        // also clears asa_stay, so only one of the two flags is 1.
        PlayerHPBar.player_hp_jojo = 0.0f;
        if (yoru_stay == 0)
        {
            yoru_stay = 1;
            asa.asa_stay = 0;
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
}
