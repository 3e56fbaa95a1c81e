/*
 * Subtracts 0.005 alpha per frame, so a fully opaque material becomes invisible after 200 frames.
 */
using UnityEngine;

public class fadeout : MonoBehaviour
{
	private Color alpha = new Color(0, 0, 0, 0.005f);
	void Start()
	{

	}

	void Update()
	{
		GetComponent<Renderer>().material.color -= alpha;
	}

}
