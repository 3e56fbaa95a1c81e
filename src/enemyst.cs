using UnityEngine;

public class enemyst : MonoBehaviour
{
    /// <summary>
    /// Both values start at 100. Nothing in this class changes them.
    /// </summary>
    public int enemy_HP = 100; // 敵に追加した ステータス HP用変数
    public int enemy_Max_HP = 100; // 敵に追加した ステータス 最大HP用変数 

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
