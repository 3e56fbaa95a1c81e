/*
 * Moves its object away from the main camera each frame until a 0.5-unit ray along any world axis
 * touches a collider on the saka layer. Each touch teleports the Player onto the object and ends
 * the flight. While alive it keeps writing static Playermove values, and it destroys itself once
 * all seventeen Playermove magic flags are 0.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
	/// <summary>
	/// Starts at 0 while the object flies. Any probe hit sets it to 1, and nothing in this class
	/// sets it back, so once the object has stopped it stays stopped.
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

	/// <summary>
	/// Invoke finds g_after2 by its name as a string, so renaming that method silently breaks this
	/// two-step chain.
	/// </summary>
	void g_after1()
	{
		Playermove.gravity = 2;
		Playermove.mg_rakka = 0;
		Invoke("g_after2", 0.1f);
	}
	void g_after2()
	{
		Playermove.idoo = 0;
		Playermove.gravity = 2;
		Playermove.magic4 = 0;
	}

	void Update()
	{
		Playermove.i_ds = 0.1f;
		// Destroy only takes effect at the end of the frame, so the probes and movement below
		// still run once after this teardown.
		if (Playermove.magic1 == 0 && Playermove.magic2 == 0 && Playermove.magic3 == 0 && Playermove.magic4 == 0 && Playermove.magic5 == 0 && Playermove.magic6 == 0 && Playermove.magic7 == 0 && Playermove.magic8 == 0 && Playermove.magic9 == 0 && Playermove.magic10 == 0 && Playermove.magic11 == 0 && Playermove.magic12 == 0 && Playermove.magic13 == 0 && Playermove.magic14 == 0 && Playermove.magic15 == 0 && Playermove.magic16 == 0 && Playermove.magic17 == 0)
		{
			Playermove.change_mg0=0;
			sp.spp = 0;
			sp._sp = 30;
			Playermove.gravity = 2;
			Destroy(this.gameObject);
		}

		RaycastHit hit;//...当たった場所などの情報
		// Each probe covers one world direction. Several hits in the same frame repeat identical
		// writes, so they act like a single hit.
		if (Physics.Raycast(transform.position, Vector3.down, out hit, RayLength, 1 << LayerMask.NameToLayer("saka")))
		{
			Playermove.gravity = 2;
			Playermove.mg_rakka2 = 0.1f;
			GameObject ob = GameObject.Find("Player");
			Playermove.magic4 = 0;
			ob.GetComponent<Transform>().position = GetComponent<Transform>().position;
			s = 1;
			Debug.Log("enemy");
		}
		if (Physics.Raycast(transform.position, Vector3.up, out hit, RayLength, 1 << LayerMask.NameToLayer("saka")))
		{
			Playermove.gravity = 2;
			Playermove.mg_rakka2 = 0.1f;
			GameObject ob = GameObject.Find("Player");
			Playermove.magic4 = 0;
			ob.GetComponent<Transform>().position = GetComponent<Transform>().position;
			s = 1;
			Debug.Log("enemy");
		}
		if (Physics.Raycast(transform.position, Vector3.forward, out hit, RayLength, 1 << LayerMask.NameToLayer("saka")))
		{
			Playermove.gravity = 2;
			Playermove.mg_rakka2 = 0.1f;
			GameObject ob = GameObject.Find("Player");
			Playermove.magic4 = 0;
			ob.GetComponent<Transform>().position = GetComponent<Transform>().position;
			s = 1;
			Debug.Log("enemy");
		}
		if (Physics.Raycast(transform.position, Vector3.back, out hit, RayLength, 1 << LayerMask.NameToLayer("saka")))
		{
			Playermove.gravity = 2;
			Playermove.mg_rakka2 = 0.1f;
			GameObject ob = GameObject.Find("Player");
			Playermove.magic4 = 0;
			ob.GetComponent<Transform>().position = GetComponent<Transform>().position;
			s = 1;
			Debug.Log("enemy");
		}
		if (Physics.Raycast(transform.position, Vector3.left, out hit, RayLength, 1 << LayerMask.NameToLayer("saka")))
		{
			Playermove.gravity = 2;
			Playermove.mg_rakka2 = 0.1f;
			GameObject ob = GameObject.Find("Player");
			Playermove.magic4 = 0;
			ob.GetComponent<Transform>().position = GetComponent<Transform>().position;
			s = 1;
			Debug.Log("enemy");
		}
		if (Physics.Raycast(transform.position, Vector3.right, out hit, RayLength, 1 << LayerMask.NameToLayer("saka")))
		{
			Playermove.gravity = 2;
			Playermove.mg_rakka2 = 0.1f;
			GameObject ob = GameObject.Find("Player");
			Playermove.magic4 = 0;
			ob.GetComponent<Transform>().position = GetComponent<Transform>().position;
			s = 1;
			Debug.Log("enemy");
		}
		GameObject camera_object = GameObject.Find("Main Camera");
		// A negative step makes MoveTowards push away from the camera. At 60 fps that is 35 × 1/60
		// ≈ 0.58 units further per frame, and it needs an object named Main Camera.
		if (s == 0)
		{
			float speed = -35.0f;//ここを変えれば飛翔速度が変わる//

			float step = Time.deltaTime * speed;//時間経過を伴うために使用//

			//指定した位置まで指定した時間間隔で移動//

			transform.position = Vector3.MoveTowards(transform.position, camera_object.transform.position, step);
		}
	}//Update//
}//Bullet//
