/*
 * Moves its object away from the main camera each frame until a 0.5-unit ray along any world axis
 * touches a collider on the saka layer, then holds still. While alive it writes Playermove.i_ds
 * every frame. Once all seventeen Playermove magic flags are 0, it writes reset values and
 * destroys itself.
 */
using UnityEngine;

public class jumpdai_fps : MonoBehaviour
{
	/// <summary>
	/// Starts at 0 while the object flies. Any probe hit sets it to 1, and nothing in this class
	/// sets it back to 0.
	/// </summary>
	public int s;
	//カメラ位置取得用に作りました。削除してもゲームは動きます//
	float RayLength = 0.5f;
	void Start()
	{
		GameObject camera_object = GameObject.Find("Main Camera");
		GameObject player_object = GameObject.Find("Player");
		sp.spp = 1;

	}
	void OnTriggerEnter(Collider other)
	{

	}

	void Update()
	{
		Playermove.i_ds = 0.1f;
		// Besides the shared resets, this teardown also clears magic5, idoo and g_saka. Destroy
		// waits until the frame ends, so the code below still runs once.
		if (Playermove.magic1 == 0 && Playermove.magic2 == 0 && Playermove.magic3 == 0 && Playermove.magic4 == 0 && Playermove.magic5 == 0 && Playermove.magic6 == 0 && Playermove.magic7 == 0 && Playermove.magic8 == 0 && Playermove.magic9 == 0 && Playermove.magic10 == 0 && Playermove.magic11 == 0 && Playermove.magic12 == 0 && Playermove.magic13 == 0 && Playermove.magic14 == 0 && Playermove.magic15 == 0 && Playermove.magic16 == 0 && Playermove.magic17 == 0)
		{
			Playermove.change_mg0 = 0;
			Playermove.magic5 = 0;
			sp.spp = 0;
			sp._sp = 30;
			Playermove.idoo = 0;
			Playermove.g_saka = 0;
			Playermove.gravity = 2;
			Destroy(this.gameObject);
		}

		RaycastHit hit;//...当たった場所などの情報
		// A hit only stops the flight here; the Player is not moved.
		if (Physics.Raycast(transform.position, Vector3.down, out hit, RayLength, 1 << LayerMask.NameToLayer("saka")))
		{
			s = 1;
		}
		if (Physics.Raycast(transform.position, Vector3.up, out hit, RayLength, 1 << LayerMask.NameToLayer("saka")))
		{
			s = 1;
		}
		if (Physics.Raycast(transform.position, Vector3.forward, out hit, RayLength, 1 << LayerMask.NameToLayer("saka")))
		{
			s = 1;
		}
		if (Physics.Raycast(transform.position, Vector3.back, out hit, RayLength, 1 << LayerMask.NameToLayer("saka")))
		{
			s = 1;
		}
		if (Physics.Raycast(transform.position, Vector3.left, out hit, RayLength, 1 << LayerMask.NameToLayer("saka")))
		{
			s = 1;
		}
		if (Physics.Raycast(transform.position, Vector3.right, out hit, RayLength, 1 << LayerMask.NameToLayer("saka")))
		{
			s = 1;
		}
		GameObject camera_object = GameObject.Find("Main Camera");
		// A negative step makes MoveTowards push away from the camera. At 50 fps that is 35 × 0.02
		// = 0.7 units per frame.
		if (s == 0)
		{
			float speed = -35.0f;//ここを変えれば飛翔速度が変わる//

			float step = Time.deltaTime * speed;//時間経過を伴うために使用//

			//指定した位置まで指定した時間間隔で移動//

			transform.position = Vector3.MoveTowards(transform.position, camera_object.transform.position, step);
		}
	}//Update//
}//jumpdai_fps//
