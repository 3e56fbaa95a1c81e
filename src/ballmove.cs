using UnityEngine;

public class ballmove : MonoBehaviour {

	const float GravityPower = 9.8f;
	const float StoppingDistance = 0.6f;
	
	CharacterController characterController;
	
	
	public bool arrived = false;
	
	bool forceRotate = false;
	Vector3 forceRotateDirection;
	
	public Vector3 destination;
	private	int slideSpeed = -3; //地面を移動する速さ
	float RayLength = 0.5f;//足場とのあたり判定の長さ
	public Vector3 moveDirection=Vector3.zero;//移動速度情報を得るベクトル変数
	public float gravity2=118.1f;//重力
	/// <summary>
	/// This flag is per instance, unlike the static one in CharacterMove0, so each ball can be
	/// frozen on its own.
	/// </summary>
	public int GravityEnabled=1;//ball1動
	Vector3 velocity=Vector3.zero;
	// Speed of rotation.
	public float rotationSpeed = 360.0f;
	
	// Time it takes to move to the destination.
	public float aTime = 3.0f;
	
	// Use this for initialization
	void Start () {
		characterController = GetComponent<CharacterController>();
		
		destination = transform.position;
	}
	void Damage(){
		this.GetComponent<Renderer>().material.color = Color.red;
		Destroy(gameObject, 0.5f);
	}
	// Update is called once per frame
	void Update () {
		// Velocity grows by 9.8 per second downward, so after 2 s of falling the ball falls at 19.6
		// units per second. On the ground it starts again from rest.
		if(GravityEnabled==1){
			// Gravity
			velocity+=Vector3.down * GravityPower *Time.deltaTime;
			characterController.Move(velocity * Time.deltaTime);
			if(characterController.isGrounded){
				velocity=Vector3.zero;
			}
		}
		// Zeroing the velocity makes the fall restart from rest when gravity is turned back on.
		if(GravityEnabled==0){
			velocity=Vector3.zero;
			
		}
	}
}
