/*
 * Feeds the Animator "Speed" parameter with the distance moved since the previous frame.
 */
using UnityEngine;

public class CharaAnime : MonoBehaviour {

	private Animator animator;
	private CharacterStatus status;
	private Vector3 prePosition;

	void Start () {
		animator = GetComponent<Animator>();
		prePosition = transform.position;
	}
	void Update() {
		// Playerの移動スビードによってAnimatorを操作する
		var dif = transform.position - prePosition;
		// Distance divided by frame time gives units per second.
		animator.SetFloat("Speed", dif.magnitude/Time.deltaTime);
		// 前フレームの座標を保存する
		prePosition = transform.position;
		

	}

}
