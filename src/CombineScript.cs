/*
 * Merges every active MeshFilter under this object, its own included, into one new mesh on its own
 * MeshFilter, hides the sources and applies targetMaterial.
 */
using UnityEngine;

[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]
public class CombineScript : MonoBehaviour
{
	public Material targetMaterial;

	void Start()
	{
		MeshFilter[] filters = GetComponentsInChildren<MeshFilter>();
		CombineInstance[] combine = new CombineInstance[filters.Length];
		for (int i = 0; i < filters.Length; i++)
		{
			combine[i].mesh = filters[i].sharedMesh;
			combine[i].transform = filters[i].transform.localToWorldMatrix;
			filters[i].gameObject.SetActive(false);
		}
		print(combine.Length);
		transform.GetComponent<MeshFilter>().mesh = new Mesh();
		transform.GetComponent<MeshFilter>().mesh.CombineMeshes(combine);
		// Its own MeshFilter is in the list, so the loop also deactivated this object, and it is
		// switched back on here.
		transform.gameObject.SetActive(true);
		transform.gameObject.GetComponent<Renderer>().material = targetMaterial;
	}
}
