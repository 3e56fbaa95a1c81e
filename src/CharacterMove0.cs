using UnityEngine;

public class CharacterMove0 : MonoBehaviour {

	const float GravityPower = 9.8f;
	const float StoppingDistance = 0.6f;
	
	CharacterController characterController;
		
	
	public bool arrived = false;
	
	bool forceRotate = false;
	Vector3 forceRotateDirection;
	
	public Vector3 destination;
	
	Vector3 velocity=Vector3.zero;
	/// <summary>
	/// This field is static, so setting it to 0 freezes every CharacterMove0 object at once.
	/// </summary>
	public static int GravityEnabled=1;//ball1動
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
		// Velocity builds up each frame while falling. For example, after 1 s of falling it is 9.8
		// downward. On the ground it starts again from rest.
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
