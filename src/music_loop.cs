/*
 * Enables the AudioSource once the m_loop countdown reaches zero.
 */
using UnityEngine;

public class music_loop : MonoBehaviour {
	public float m_loop;
	void Start () {
	
	}
	void Update () {
		m_loop -= Time.deltaTime;
		if(m_loop <= 0)
		{
			GetComponent<AudioSource >().enabled = true ;
		}
	}
}
