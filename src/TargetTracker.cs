/*
 * Flies an object toward one of three shared target transforms, selected by the static
 * SwitchIndex, or back toward b_moto, which Start sets to the Player's transform. Other scripts
 * fill b_Target1..3 and SwitchIndex, and each Update copies them into the public Cached fields.
 * The object moves forward only while b_Target1 is set. With SwitchIndex 1 and no target, it
 * returns to the Main Camera until a "saka" raycast sets GroundedFlag. When every Playermove.magic
 * flag is 0, it clears the targets, resets sp and destroys itself.
 */
using UnityEngine;


public class TargetTracker : MonoBehaviour
{
    //基本がSwitchIndex==1。
    public static int SwitchIndex = 1;

    //ターゲットが誰に行くか。
    public static Transform b_Target1;
    public static Transform b_Target2;
    public static Transform b_Target3;
    public static Transform b_moto;//一応。

    //プレイヤー。
    public GameObject PlayerObject; 

    /// <summary>
    /// Per-frame copies of the static targets and index.
    /// </summary>
    public Transform CachedTarget1;
    public Transform CachedTarget2;
    public Transform CachedTarget3;
    public Transform bmoto;

    public int CachedSwitchIndex;

    /// <summary>
    /// Set to 1 by any raycast hit and never set back to 0 after Start.
    /// </summary>
    public int GroundedFlag;


    void Start()
    {
        SwitchIndex = 1;
        // Requires a scene object named "Player", because the next line reads its Transform.
        PlayerObject = GameObject.Find("Player");
        b_moto = PlayerObject.GetComponent<Transform>();

        GroundedFlag = 0;

        sp.spp = 1.0f;
    }


    void Update()
    {


        // Written every frame, so while a tracker exists these values stay at 0.1 unless another
        // script writes after it.
        Playermove.i_ds = 0.1f;
        Playermove.mghorming_tuiseki = 0.1f;





        CachedTarget1 = b_Target1;
        CachedTarget2 = b_Target2;
        CachedTarget3 = b_Target3;
        CachedSwitchIndex = SwitchIndex;
        bmoto = b_moto;



        //ターゲットの方向へ装飾を向けさせる。
        if (b_Target1==null)
        {
        }
        else
        {      
            // Gated on b_Target1 even when SwitchIndex selects target 2 or 3, so in that case the
            // object moves along whatever direction LookAt gave it.
            transform.Translate(Vector3.forward * 3.0f * Time.deltaTime, Space.Self);  //ターゲットに着くまで移動。
        }


        if (SwitchIndex==0)
        {
            transform.LookAt(b_Target1);
        }

       
        if (SwitchIndex==1)
        {
            if(b_Target1==null)
            {
                // Once GroundedFlag is 1, this return branch stops and the object stays where it
                // is.
                if (GroundedFlag == 0)
                {
                    //プレイヤーに戻ってくるように作る。

                    GameObject camera_o = GameObject.Find("Main Camera");
                    // MoveTowards never overshoots; at 60 fps the step is 0.25 units.
                    float speed = 15.0f;
                    float step = Time.deltaTime * speed;
                    transform.position = Vector3.MoveTowards(transform.position, camera_o.transform.position, step);
                }
                
            }
                
          else
            {
                transform.LookAt(b_Target1);
            }
            
        }




        if (SwitchIndex==2)
        {
            transform.LookAt(b_Target2);
        }

        if(SwitchIndex==3)
        {
            transform.LookAt(b_Target3);
        }




        // Any index of 4 or above turns back toward the player.
        if(SwitchIndex>=4)
        {
            transform.LookAt(b_moto);
        }

        //もしターゲットが壊されたら。
        if (SwitchIndex == 2)
        {
            // A destroyed Transform compares equal to null, so this fallback replaces the LookAt
            // above it.
            if (b_Target2 == null)
            {
                transform.LookAt(b_moto);
            }
        }


        //もしターゲットが壊されたら。
        if (SwitchIndex == 3)
        {
            if (b_Target3 == null)
            {
                transform.LookAt(b_moto);
            }
        }

        //もしターゲットが壊されたら。
        if (SwitchIndex == 3)
        {
            if (b_Target3 == null)
            {
                transform.LookAt(b_moto);
            }
        }




        if (Playermove.magic1 == 0 && Playermove.magic2 == 0 && Playermove.magic3 == 0 &&
           Playermove.magic4 == 0 && Playermove.magic5 == 0 && Playermove.magic6 == 0 && 
           Playermove.magic7 == 0 && Playermove.magic8 == 0 && Playermove.magic9 == 0 &&
           Playermove.magic10 == 0 && Playermove.magic11 == 0 && Playermove.magic12 == 0 &&
           Playermove.magic13 == 0 && Playermove.magic14 == 0 && Playermove.magic15 == 0 &&
           Playermove.magic16 == 0 && Playermove.magic17 == 0)  {
            Playermove.change_mg0 = 0;
            Playermove.magic1 = 0;

            sp.spp = 0;
            sp._sp = 30;

            //ターゲットの初期化。
            b_Target1 = null;
            b_Target2 = null;
            b_Target3 = null;

            b_suuji.motoiro = 1;

            // Destroy takes effect at the end of the frame, so the raycasts below still run this
            // frame.
            Destroy(gameObject);
        }






        // Six world-axis rays of length RayLength are cast against the "saka" layer mask (1 <<
        // layer index), and any hit sets GroundedFlag to 1.
        RaycastHit hit;

        // 床と接地しているか判定
        if (Physics.Raycast(this.transform.position, Vector3.down, out hit, this.RayLength, 1 << LayerMask.NameToLayer("saka")))
        {
            GroundedFlag = 1;
        }


        // 上
        if (Physics.Raycast(this.transform.position, Vector3.up, out hit, this.RayLength, 1 << LayerMask.NameToLayer("saka")))
        {
            GroundedFlag = 1;
        }


        // 正面
        if (Physics.Raycast(this.transform.position, Vector3.forward, out hit, this.RayLength, 1 << LayerMask.NameToLayer("saka")))
        {
            GroundedFlag = 1;
        }

        // 背面
        if (Physics.Raycast(this.transform.position, Vector3.back, out hit, this.RayLength, 1 << LayerMask.NameToLayer("saka")))
        {
            GroundedFlag = 1;
        }

        // 左
        if (Physics.Raycast(this.transform.position, Vector3.left, out hit, this.RayLength, 1 << LayerMask.NameToLayer("saka")))
        {
            GroundedFlag = 1;
        }

        // 右
        if (Physics.Raycast(this.transform.position, Vector3.right, out hit, this.RayLength, 1 << LayerMask.NameToLayer("saka")))
        {
            GroundedFlag = 1;
        }

    }



    private float RayLength = 0.5f; // Rayの長さ　0.5


    void OnTriggerEnter(Collider other)
    {

           
    }
}
