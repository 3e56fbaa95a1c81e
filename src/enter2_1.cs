using UnityEngine;
using UnityEngine.SceneManagement;



public class enter2_1 : MonoBehaviour
{



    // Use this for initialization
    void Start()
    {
        kieru_ter.kieru_ter_1 = 0;
    }

    // Update is called once per frame
    void Update()
    {
        


    }

    //もし、ステージにあたったら。
    void OnCollisionEnter(Collision collision)
    {

    }

    void OnTriggerStay(Collider other)
    {
       
    }

    /// <summary>
    /// Any collider entering sets this off, not only the player. Destroying this object right after
    /// the load keeps scene "2-1" from being added twice.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        kieru_ter.kieru_ter_1 = 1;



        Application.LoadLevelAdditive("2-1");
        Destroy(this.gameObject);
    }
    
}
