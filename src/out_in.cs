/*
 * Empty component: Start and Update do nothing.
 */
using UnityEngine;

public class out_in : MonoBehaviour
{

	void Start()
	{

	}

	void Update()
	{

	}
}
