/*
 * Orbits the camera around a followed transform in LateUpdate. View presets chosen by c_hhanten,
 * then stick, key and swipe input, set horizontalAngle and verticalAngle. The camera is placed at
 * the target plus offset, plus a backward vector of length distance rotated by those angles.
 * Charaball and CharacterStatus.came choose the followed transform, and TargetIndex can turn the
 * view toward lookTarget2. Linecasts then pull the camera in front of blocking geometry.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class FollowCamera : MonoBehaviour{

	//特定の対象物の周りを回るカメラです

	//対象物との距離
	public static float distance = 0.1f;

	
	//対象物との高さ
	public static Vector3 offset = Vector3.zero;
	
	//対象物に設定
	public static Transform lookTarget2 = null;

	/// <summary>
	/// TargetIndex goes up on U, joystick button 9 or "target" and wraps back to 0 at 2. At 1 the
	/// view turns toward lookTarget2.
	/// </summary>
	public static int TargetIndex = 0;  
	public static int Charaball = 0;
	public static int c_hhanten = 0;
	public static int t_hanten = 0;
	
	public float horizontalAngle = 0f;
	
	public float rotAngle = 180f;
	
	public float verticalAngle = 30f;
	
	public Transform lookTarget;
	
	private InputManager inputManager;
	

	void Start () {
		Charaball = 0;
		t_hanten = 0;
		inputManager = FindObjectOfType<InputManager> ();
		//ターゲット検索とアタッチ
	
		lookTarget = GameObject.Find("Player").transform;

		//ターゲット検索とアタッチ
		lookTarget2 = GameObject.Find("Player").transform;
		PlayerTransform=GameObject.Find("Player").transform;

		horizontalAngle = 0f;
		verticalAngle = 30f;
		offset.y = 2.5f;
	}

	public static Transform PlayerTransform;
	public float camer;
	public GameObject _child;
	
	void OnGUI(){
	}

	void Call1(){
		Obj.GetComponent<Collider>().enabled =true;
	}
	
	void Call2(){
		
		Obj.GetComponent<Collider>().enabled =true;

		
	}
	void LateUpdate () {
		#region カメラ位置
		// Presets 1 to 5 rewrite the angles every frame, so input further down only lasts that
		// frame. Preset 0 leaves the angles alone.
		if (c_hhanten == 0) {
			this.gameObject.GetComponent<Camera>().fieldOfView = 60;//平面カメラ
			offset.y = 2.5f;
		}
		if (c_hhanten == 1){//右
			this.gameObject.GetComponent<Camera>().fieldOfView = 90;
			horizontalAngle = 90f;
			verticalAngle = 0f;
			offset.y = 0.3f;

		}
		if (c_hhanten == 2){//左
			this.gameObject.GetComponent<Camera>().fieldOfView = 90;
			horizontalAngle = -90f;
			verticalAngle = 0f;
			offset.y = 0.3f;
			
		}
		if (c_hhanten == 3){//上、上昇落下
			this.gameObject.GetComponent<Camera>().fieldOfView = 90;
			horizontalAngle = 0f;
			verticalAngle = -90f;
			offset.y = -0.3f;
			
		}
		if (c_hhanten == 4){//上昇正面
			this.gameObject.GetComponent<Camera>().fieldOfView = 90;
			horizontalAngle = 0f;
			verticalAngle = 0f;
			offset.y = 0.3f;
			
		}

		if (c_hhanten == 5){//後ろ←
			this.gameObject.GetComponent<Camera>().fieldOfView = 90;
			horizontalAngle = 180f;
			verticalAngle = 0f;
			offset.y = 0.3f;
		}
		
		
		
		// Negative raw values turn at once, but positive ones must exceed 0.1. Each step is 2
		// degrees per frame.
		if (Input.GetAxisRaw("axis3") < 0)
		{
			horizontalAngle -= 2f;
		}
		if (0.1 < Input.GetAxisRaw("axis3")){
			horizontalAngle += 2f;
		}
		if (Input.GetAxisRaw("axis5") < 0)
		{
			verticalAngle += 2f;
		}
		if (0.1 < Input.GetAxisRaw("axis5"))
		{
			verticalAngle -= 2f;
		}

		
		// P aims from the player toward lookTarget_resetcamera. An offset of x 1, z 1 gives Atan2
		// 0.785 radians, 45 degrees, placing the camera behind the player facing that target.
		if (Input.GetKeyDown("p")&&Playermove.ido_sei==0) {
			//プレイヤー位置から目標位置までのｘ、ｚ座標を求める
			float temp_x = lookTarget_resetcamera.transform.position.x - lookTarget.transform.position.x;
			float temp_z = lookTarget_resetcamera.transform.position.z - lookTarget.transform.position.z;
			//ｘｚ平面におけるプレイヤー位置から目標位置までの角度を求める
			float rot_y = Mathf.Atan2(temp_x, temp_z);
			float angle = rot_y * Mathf.Rad2Deg;
			if(t_hanten == 0){
			horizontalAngle = angle;
			verticalAngle = 30f;
			}
		}
		if (Input.GetKey("e"))
		{
			horizontalAngle += 2f;
		}
		if (Input.GetKey("q"))
		{
			horizontalAngle -= 2f;
		}
		if (Input.GetKey("l"))
		{
			verticalAngle += 2f;
		}
		if (Input.GetKey(KeyCode.Slash))
		{
			verticalAngle -= 2f;
		}
		#endregion
		
		#region 追従対象変更
		
		// Later checks win, so a nonzero CharacterStatus.came overrides the Charaball choice.
		if (Charaball == 0) {
			lookTarget = GameObject.Find ("Player").transform;
		}
		if (Charaball == 1) {
			lookTarget = GameObject.Find ("Charaball1(Clone)").transform;
		}

		if (CharacterStatus.came == 1) {
			lookTarget = GameObject.Find("Player2").transform;//少し後ろから
		}
		if (CharacterStatus.came == 2) {
			lookTarget = GameObject.Find("Player3").transform;//後ろから
		}
		if (CharacterStatus.came == 3) {
			lookTarget = GameObject.Find("Player4").transform;//被せないように後ろから
		}
		
		// tcame counts down and is set back to 0.8 while a Player-layer collider lies straight
		// above or below lookTarget2. Turning toward lookTarget2 waits until it reaches zero.
		tcame-=Time.deltaTime;
		RaycastHit rayhit;
		if(Physics.Raycast(lookTarget2.position,Vector3.up,out rayhit,RayLength,1 << LayerMask.NameToLayer("Player")))
		{
			tcame=0.8f;
		}
		if(Physics.Raycast(lookTarget2.position,Vector3.down,out rayhit,RayLength,1 << LayerMask.NameToLayer("Player")))
		{
			tcame=0.8f;
		}
		if(TargetIndex == 0){
			lookTarget2 = PlayerTransform;
		}
		if(TargetIndex >= 2){
			TargetIndex = 0;
		}
		if(HealLookPanel.healdead==0&&lookTarget2!=null){
			if(HealLookPanel.tomaru==0 && Input.GetKeyDown(KeyCode.U) ){
				TargetIndex ++;
			
		}
		}

		if(HealLookPanel.healdead==0&&lookTarget2!=null){
			if(HealLookPanel.tomaru==0 && Input.GetKeyDown(KeyCode.Joystick1Button9) ){
				TargetIndex ++;
				
			}
		}
		
		#endregion
		
		ResetTimer-=Time.deltaTime;

		#region 見上げ、見下ろし

		// Pitch is held within -60 to 60 degrees, except while Playermove.hidari_hanntenn is 3.
		if (verticalAngle <= -60f) {
			if(Playermove.hidari_hanntenn==3){//壁
			}else{
				verticalAngle = -60f;
			}
		}
		if(verticalAngle >= 60f ){
			if(Playermove.hidari_hanntenn==3){//壁
				}else{
					verticalAngle = 60f;
				}
		}
		#endregion
		
		#region 追従変更
		// Uses the same Atan2 heading as the P reset, measured from the followed target to
		// lookTarget2.
		if (TargetIndex == 1) {
			
			if(lookTarget2!=PlayerTransform){
				if(tcame<=0){	
					float temp_x = lookTarget2.transform.position.x - lookTarget.transform.position.x;	
					float temp_z = lookTarget2.transform.position.z - lookTarget.transform.position.z;	
					float rot_y = Mathf.Atan2 (temp_x, temp_z);	
					float angle = rot_y * Mathf.Rad2Deg;
					if(t_hanten == 0){
						horizontalAngle = angle;	
						verticalAngle = 30f;
					}
				}
			}
		}
		#endregion
		#region スワイプ

		// Degrees per swipe pixel: 180 over a screen 854 wide gives about 0.21, so a full-width
		// swipe pitches 180 degrees before the clamp.
		float delta_camer = rotAngle / Screen.width;
		Vector2 delta = inputManager.GetDeltaPosition ();
		// Swipes change only pitch, and only when no second target is faced and
		// CharacterStatus.cam or HealLookPanel.tomaru is 1.
		if(TargetIndex == 0 || lookTarget2==PlayerTransform){
		//　上下
		if (CharacterStatus.cam == 1  ) {
			verticalAngle -= delta.y * delta_camer;
			verticalAngle = Mathf.Clamp (verticalAngle, -60f, 60f);
		}
		if(HealLookPanel.tomaru==1 ){
			verticalAngle -= delta.y * delta_camer;
			verticalAngle = Mathf.Clamp (verticalAngle, -60f, 60f);
		}
		}
	#endregion
		// With verticalAngle 30, horizontalAngle 0 and distance 0.1, the offset is about (0, 0.05,
		// -0.087): above and behind the point, looking down.
		if (lookTarget != null) {
			//注視点を算出
			Vector3 point = lookTarget.position + offset;
		
				//距離と感覚と角度から目標位置を算出
				Vector3 target = Quaternion.Euler (verticalAngle, horizontalAngle, 0f) * new Vector3 (0, 0, -distance);
			
			//注視点と回転とから現在位置を決定
			transform.position = point + target;
			
			//カメラの位置を調整
			transform.LookAt(point);
	

			 

			
			RaycastHit hit;
			// Each linecast pulls the camera onto the first hit between it and the point. Later
			// casts test the already shortened segment.
			if(Physics.Linecast(point, transform.position, out hit,1 << LayerMask.NameToLayer("Ground"))) {
				transform.position = hit.point;
			}
			if(Physics.Linecast(point, transform.position, out hit,1 << LayerMask.NameToLayer("gr"))) {
				transform.position = hit.point;
			}
			
			if(Physics.Linecast(point, transform.position, out hit,1 << LayerMask.NameToLayer("p_other"))) {
				transform.position = hit.point;
			}
			
			// Mask 1 selects layer 0, the Default layer.
			if(Physics.Linecast(point, transform.position, out hit,1)) {
				transform.position = hit.point;
			}
			

		}
	}

	/// <summary>
	/// Button steps run in Update, before LateUpdate builds the position from the angles in the
	/// same frame.
	/// </summary>
	void Update () {
		if (CrossPlatformInputManager.GetButton("up"))
		{
			verticalAngle += 2f;
		}
		if (CrossPlatformInputManager.GetButton("down"))
		{
			verticalAngle -= 2f;
		}
		if (CrossPlatformInputManager.GetButton("left"))
		{
			horizontalAngle -= 2f;
		}
		if (CrossPlatformInputManager.GetButton("right"))
		{
			horizontalAngle += 2f;
		}
		if(HealLookPanel.healdead==0&&lookTarget2!=null){
			if(HealLookPanel.tomaru==0 && CrossPlatformInputManager.GetButtonDown("target") ){
				TargetIndex ++;
			}
		}
	}
		
	public GameObject Obj;

	public Transform lookTarget_resetcamera;
	
	private CharacterStatus status;

	public Texture texture0;
	public Texture texture1;

	public int UnusedCounter;
	public float ResetTimer;
	public int WaitCounter;

	public float tcame;
	
	private CharacterStatus playerStatus;
	
	public int DisplayOption;
	
	float baseWidth = 854f;
	float baseHeight = 480f;
	float RayLength = 1000.5f;
	
}
