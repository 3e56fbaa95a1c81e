/*
 * Switches the child attack object between layer 18 and layer 11 through the
 * Enemyattack1_Start/End calls. While enemy_back is 1, Update also moves the CharacterController
 * backward and to its left every frame.
 */
using UnityEngine;

public class EnemyAttackArea1 : MonoBehaviour
{
    public GameObject _child;

    public int enemy_back;

    CharacterController characterController;

    // Use this for initialization
    void Start()
    {
        _child.gameObject.layer = 18; //判定時間はこっち。無害設定。
        characterController = GetComponent<CharacterController>();

    }

    // Update is called once per frame
    void Update()
    {

        if(enemy_back==1)
        {
            // Two moves of 10 units per second each, giving a diagonal speed of about 14.1 (√200).
            characterController.Move(transform.forward * Time.deltaTime * (-10));
            characterController.Move(transform.right * Time.deltaTime * (-10));
        }
    }

    /*worldに剣を出す直前で呼び戻す。*/
    void Enemyattack1_Start()
    {
        _child.gameObject.layer = 11; //本来の判定時間。
    }
    /*worldに剣を出した後呼び戻す。*/
    void Enemyattack1_End()
    {
        _child.gameObject.layer = 18; //無害設定。
    }

    /*敵の動きの際enemy_back=１を呼び戻す。*/
    void Enemyback_Start()
    {
        enemy_back = 1;
    }
    /*敵の動きの終わりにenemy_back=0を呼び戻す。*/
    void Enemyback_End()
    {
        enemy_back = 0;
    }
}
