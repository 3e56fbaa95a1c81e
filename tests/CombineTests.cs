/*
 * Builds two child meshes under a root and checks that one frame of CombineScript gives the root
 * their vertices in world space with the given material, and deactivates the children.
 */
using UnityEngine;
using Xunit;

// CombineScript merges its children's meshes into its own and hides them.
public class CombineTests
{
	public CombineTests()
	{
		Engine.Reset();
	}

	[Fact]
	public void ChildMeshesAreMergedInWorldSpaceAndHidden()
	{
		var root = new GameObject("walls");
		var children = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			children[i] = new GameObject("part" + i);
			children[i].transform.parent = root.transform;
			children[i].AddComponent<MeshFilter>().mesh = new Mesh { vertices = new[] { new Vector3(1, 0, 0) } };
			children[i].AddComponent<MeshRenderer>();
		}
		children[0].transform.position = new Vector3(0, 2, 0);
		children[1].transform.position = new Vector3(0, 0, 3);
		children[1].transform.localScale = new Vector3(2, 2, 2);
		var material = new Material();
		root.AddComponent<CombineScript>().targetMaterial = material;
		Engine.Frame();
		// Part0's vertex (1,0,0) moved by (0,2,0) gives (1,2,0); part1's, scaled by 2 and moved by
		// (0,0,3), gives (2,0,3).
		Assert.Equal(new[] { new Vector3(1, 2, 0), new Vector3(2, 0, 3) }, root.GetComponent<MeshFilter>().mesh.vertices);
		Assert.All(children, c => Assert.False(c.activeInHierarchy));
		Assert.True(root.activeInHierarchy);
		Assert.Same(material, root.GetComponent<MeshRenderer>().material);
	}
}
